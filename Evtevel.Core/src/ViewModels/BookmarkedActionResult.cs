/*
 * Names the three possible outcomes of a bookmark action: added, add failed, or removed.
 */
using Evtevel.Core.Models;
using Synolor.Core.Templates;

namespace Evtevel.Core.ViewModels
{
	public enum BookmarkedActionResult
	{
		AddedSuccess,
		AddedFailed,
		Removed
	}


}
