using System;

namespace LorleTo.ExternalControls
{
	/// <summary>
	/// Data of a ScreenChangedEventHandler call: the article ('screen') shown has changed.
	/// </summary>
	public class ScreenChangedEventArgs : EventArgs
	{
	}
}
