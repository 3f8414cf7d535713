/*
 * Wraps a command's action so that each run first reports its event to the IEventCollectionService
 * resolved through Mvx, then calls the action. The untyped and typed commands build that wrapper
 * with a static Track before the MvxCommand base gets it, and keep the event name in EventName.
 * TrackingCommandLogger chooses the logging call from the runtime type of the tracked item, tested
 * in a fixed order. If no item type matches, it falls back to a section string in args, then to a
 * plain event. Exceptions thrown while logging are caught there, so the wrapped action still runs.
 */
using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Helper;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Events
{
    /// <summary>
    /// A command that logs its event through the event collection service, then runs. The tracked
    /// item and its arguments choose the kind of event that is logged (article, channel, widget,
    /// gallery, marketplace item, social network, link, browser URL...).
    /// </summary>
    public class MvxTrackingCommand : MvxCommand
    {
        /// <summary>
        /// Item and args are null here, so Log always ends in the plain LogEvent call.
        /// </summary>
        public MvxTrackingCommand(EventNames eventName, Action execute)
            : base(Track(eventName, null, null, execute))
        {
            EventName = eventName;
        }

        public MvxTrackingCommand(EventNames eventName, object item, object args, Action execute)
            : base(Track(eventName, item, args, execute))
        {
            EventName = eventName;
        }

        /// <summary>
        /// canExecute goes to the base unwrapped, so CanExecute checks log nothing.
        /// </summary>
        public MvxTrackingCommand(EventNames eventName, object item, object args, Action execute, Func<bool> canExecute)
            : base(Track(eventName, item, args, execute), canExecute)
        {
            EventName = eventName;
        }

        public EventNames EventName { get; private set; }

        /// <summary>
        /// Track is static because it runs in the base-constructor call, before this instance
        /// exists. The closure captures item and args at construction, so every run logs the same
        /// objects. The event is logged even when execute is null.
        /// </summary>
        private static Action Track(EventNames eventName, object item, object args, Action execute)
        {
            return () =>
            {
                TrackingCommandLogger.Log(eventName, item, args);
                if (execute != null)
                {
                    execute();
                }
            };
        }
    }

    /// <summary>
    /// The typed form: the command parameter is logged with the event as well.
    /// </summary>
    public class MvxTrackingCommand<T> : MvxCommand<T>
    {
        public MvxTrackingCommand(EventNames eventName, Action<T> execute)
            : base(Track(eventName, null, null, execute))
        {
            EventName = eventName;
        }

        public MvxTrackingCommand(EventNames eventName, object item, object args, Action<T> execute)
            : base(Track(eventName, item, args, execute))
        {
            EventName = eventName;
        }

        public MvxTrackingCommand(EventNames eventName, object item, object args, Action<T> execute, Func<T, bool> canExecute)
            : base(Track(eventName, item, args, execute), canExecute)
        {
            EventName = eventName;
        }

        public EventNames EventName { get; private set; }

        private static Action<T> Track(EventNames eventName, object item, object args, Action<T> execute)
        {
            return parameter =>
            {
                // When no item was given, the command parameter is tracked in its place. For
                // example, a command built with item null and run with a Channel logs a channel
                // event for that Channel. A non-null item hides the parameter from the log.
                TrackingCommandLogger.Log(eventName, item ?? parameter, args);
                if (execute != null)
                {
                    execute(parameter);
                }
            };
        }
    }

    /// <summary>
    /// Sends a command's event to the event collection service; a failure to log never stops the
    /// command.
    /// </summary>
    internal static class TrackingCommandLogger
    {
        private static readonly ILog Logger = LogManager.GetLogger("MvxTrackingCommand");

        public static void Log(EventNames eventName, object item, object args)
        {
            try
            {
                IEventCollectionService events;
                // When no event service is registered, nothing is logged and the command still
                // runs.
                if (!Mvx.TryResolve<IEventCollectionService>(out events) || events == null)
                {
                    return;
                }

                // The first matching type wins, so an ActiveArticle is never checked against the
                // later types. It gives a social event only when args is a boxed AppSocialNetworks
                // value; otherwise it gives an article event.
                var activeArticle = item as ActiveArticle;
                if (activeArticle != null)
                {
                    if (args is AppSocialNetworks)
                    {
                        events.LogSocialEvent(eventName, (AppSocialNetworks)args, activeArticle);
                    }
                    else
                    {
                        events.LogArticleEvent(eventName, activeArticle);
                    }
                    return;
                }

                var channel = item as Channel;
                if (channel != null)
                {
                    // The channel event is logged even when args is of another type; the cast then
                    // passes null.
                    events.LogChannelEvent(eventName, channel, args as ChannelChosenEventArgs);
                    return;
                }

                var marketplaceItem = item as MarketplaceItem;
                if (marketplaceItem != null)
                {
                    events.LogMarketplaceEvent(eventName, marketplaceItem);
                    return;
                }

                var widget = item as ActiveWidget;
                if (widget != null)
                {
                    events.LogWidgetsEvent(eventName, widget);
                    return;
                }

                var gallery = item as ActiveGallery;
                if (gallery != null)
                {
                    events.LogGalleriesEvent(eventName, gallery);
                    return;
                }

                var link = item as Link;
                if (link != null)
                {
                    // Only the link's Url reaches the service, not the Link itself.
                    events.LogLinkEvent(eventName, link.Url);
                    return;
                }

                var urlSource = item as UrlSource;
                if (urlSource != null)
                {
                    events.LogSyndicationLinkEvent(eventName, urlSource);
                    return;
                }

                var fontSizeChangedArgs = item as FontSizeChangedArgs;
                if (fontSizeChangedArgs != null)
                {
                    events.LogFontSizeChangeEvent(eventName, fontSizeChangedArgs);
                    return;
                }

                // Any remaining string item is logged as a browser URL, ahead of a string in args.
                var url = item as string;
                if (url != null)
                {
                    events.LogBrowserEvent(eventName, url);
                    return;
                }

                // With item null and args "Sports", this logs the event with {"Section":
                // "Sports"}. An empty args string falls through to the plain event.
                var section = args as string;
                if (!string.IsNullOrEmpty(section))
                {
                    events.LogEvent(eventName, new Dictionary<string, string> { { "Section", section } });
                    return;
                }

                events.LogEvent(eventName);
            }
            catch (Exception ex)
            {
                // The event name is added to the error so a failed log can be traced to its
                // command.
                Logger.Error(ex, "Log " + eventName);
            }
        }
    }
}
