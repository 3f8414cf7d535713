/*
 * Row kinds for the settings menu: preference, info, sections, unknown.
 */
namespace LorleTo
{
	public enum SettingsMenuViewType 
	{
		PreferenceViewCell, 
		InfoViewCell,
		PreferenceSectionCell,
		InfoSectionCell,
		UnknownCell 
	}
}
