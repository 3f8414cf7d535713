/*
 * Names the two comment providers; Disqus is 0, so it is the enum's default value.
 */
namespace Evtevel.Core.ViewModels
{
	public enum CommentsProvider
	{
		Disqus,
		LiveFyre
	}
}
