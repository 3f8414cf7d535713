namespace Evtevel.Core.Messages
{
	/// <summary>
	/// What a ToolTipMessage reports: the tooltips are ready, or a tooltip was clicked.
	/// </summary>
	public enum ToolTipMesssageType
	{
		InitComplete,
		ToolTipClicked
	}
}
