using System;

namespace Evtevel.Core.ViewModels
{
	/// <summary>
	/// Menu properties that can be styled.
	/// </summary>
	public enum MenuAttributes
	{
		BackgroundColor,
		TextColor,
		IconColor
	}

	/// <summary>
	/// Depth of a subsection, from Root down to Second.
	/// </summary>
	public enum SubSectionLevel
	{
		Root,
		First,
		Second
	}

	/// <summary>
	/// One value for each row type on the settings screen.
	/// </summary>
	public enum SettingsType
	{
		TextSise,
		DataCollection,
		ContactUs,
		Privacy,
		Terms,
		Version,
		Notification
	}

	/// <summary>
	/// A standard row, or a row that can be checked on or off.
	/// </summary>
	public enum SettingsRowType
	{
		Standart,
		Checkable
	}
}
