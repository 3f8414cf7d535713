using Android.Runtime;

namespace LorleTo.ExternalControls
{
	//defentation of staff used in detection of information that particular arcticle('screen') is changed
	[Preserve]
	public delegate void ScreenChangedEventHandler (object sender, ScreenChangedEventArgs e);
}
