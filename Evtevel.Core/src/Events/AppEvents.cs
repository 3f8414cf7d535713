/*
 * Thin event types that only pass their constructor arguments to a base class: a user event
 * carries an event name and a category, and the widget and marketplace events both pass their
 * widget or marketplace id as the item id of AppEngagementItemEvent.
 */
namespace Evtevel.Core.Events
{
    #region UserEvent

    public class AppUserEvent : AppEvent
    {
        public AppUserEvent(EventNames eventName, string category)
            : base(eventName, category)
        { }
    }

    /// <summary>
    /// No members of its own; it differs from AppEngagementMarketplaceEvent only by its type.
    /// </summary>
    public class AppEngagementWidgetEvent : AppEngagementItemEvent
    {
        public AppEngagementWidgetEvent(EventNames eventName, string widgetId)
            : base(eventName, widgetId)
        { }
    }

    public class AppEngagementMarketplaceEvent : AppEngagementItemEvent
    {
        public AppEngagementMarketplaceEvent(EventNames eventName, string marketplaceItemId)
            : base(eventName, marketplaceItemId)
        { }
    }

    #endregion //UserEvent
}
