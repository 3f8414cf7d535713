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
		Notification,

		// The names the Android settings list uses for the same rows, and its rows of its own.
		TEXT_SIZE = TextSise,
		ANALYTICS = DataCollection,
		APPVERSION = Version,
		PUSHNOTIFICATION = Notification,
		ABOUT = 7,
		RATEAPP = 8,
		TELLAFRIEND = 9
	}

	/// <summary>
	/// A standard row, or a row that can be checked on or off.
	/// </summary>
	public enum SettingsRowType
	{
		Standart,
		Checkable,
		CHECKABLE = Checkable
	}
}
