using Evtevel.Core.Models;

namespace Evtevel.Core.Infratsructure
{
	/// <summary>
	/// One row of the side menu (channel, sub-section, marketplace item, widget, fixed or
	/// settings item) and its selection state.
	/// </summary>
	public interface ISectionItem
	{
		int Id { get; }

		string Name { get; }

		MenuItemState State { get; set; }
	}

	/// <summary>
	/// Marks a menu item that may be behind the paywall.
	/// </summary>
	public interface IPremiumItem
	{
	}

	/// <summary>
	/// The groups of the side menu.
	/// </summary>
	public enum MenuSection
	{
		FixedMenu,
		Channels,
		Widgets,
		Perferences,
		Info
	}
}
