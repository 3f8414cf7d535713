namespace Evtevel.Core.Models
{
	/// <summary>
	/// The state of a menu item: chosen (selected), enabled, disabled, unchecked, or checked as a
	/// section or a sub-section.
	/// </summary>
	public enum MenuItemState
	{
		Enabled,
		Disabled,
		Chosen,
		Unchecked,
		CheckedSection,
		CheckedSubSection,
		SubSectionChosen
	}
}
