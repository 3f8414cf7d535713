/*
 * Defines the tooltip enums and the tooltip service, which returns a tip for a screen and receives
 * click, survey-close and bookmark-channel notices. It also declares a small store of tooltip
 * entries.
 */
using System;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Each value is its own bit, so conditions combine with |. For example, Tablet | Android = 8 |
	/// 32 = 40, and None = 0 means no bits are set.
	/// </summary>
	[Flags]
	public enum PreReqs 
	{
		None = 0,
		BookMarked = 1,
		ScreenClear = 1 << 1,
		BookMarkEnable = 1 << 2,
		Tablet = 1 << 3,
		Phone = 1 << 4,
		Android = 1 << 5,
		Ios = 1 << 6,
		OtherOs = 1 << 7,
		BookmarkChannel = 1 << 8
	}


	public  enum ScreenTypes
	{
		MainCanvas,
		ReadingPane

	}

	public enum ItemsType
	{
		OTHER,
		GALLERIES,
		VIDEOS,
		BOOKMARKS
	}

	/// <summary>
	/// Values are numbered in order from 0, so the Android names run from ReadingPane = 5 to
	/// EXIT_BOOKMARKS = 10; inserting a member above them shifts their numbers.
	/// </summary>
	public enum ToolTipsTypes
	{
		HowToSwipe,
		HowToBookMark,
		HowToReadBookMarked,
		HowToReadPushNotification,
		HowToSwipeBookmarkChannel,

		// The tips the Android views place by name.
		ReadingPane,
		BookmarkToolTip,
		BOOKMARKS,
		NOTIFICATIONS_CENTER,
		SHOW_CHANNELS,
		EXIT_BOOKMARKS
	}

	public interface IToolTipService : IService
	{
		bool ToolTipIsVisibleNow { get; }

		ToolTip RequestTipFor (ScreenTypes screenType);

		void ToolTipClick();

		void SurveyClosed ();

		void OnBookmarkChannelMessageRecieved();
	}

	public interface IToolTipDataService
	{
		void Insert(ToolTipDbEntry entry);

		void Update(ToolTipDbEntry entry);

		void Delete(ToolTipDbEntry entry);

		int Count { get;}
	}
}
