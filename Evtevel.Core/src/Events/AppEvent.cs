/*
 * Models analytics events as a hierarchy of AppEvent subclasses. Each constructor sets a name and
 * a category, then fills the string Parameters dictionary from its arguments, skipping null values
 * (and, for articles, empty ones). CreateTrackEvent builds the tracking object on demand, using
 * CreateAttributes to copy the parameters and add the category. The session, screen and social
 * subclasses wrap those attributes in their own tracking types. Screen and social events merge the
 * copied attributes into the tracking object's own Attributes without overwriting keys it already
 * holds. Parameters has a public setter and can be null, so CreateAttributes and ToString allow
 * for that.
 */
using System.Collections.Generic;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using Evtevel.Plugins.Analytics;

namespace Evtevel.Core.Events
{
    /// <summary>
    /// An event the app logs: its name, an analytics category and string parameters. It turns
    /// itself into the tracking event the analytics service sends.
    /// </summary>
    public class AppEvent
    {
        /// <summary>
        /// Parameters starts as an empty dictionary because the base constructor runs first, so
        /// subclass constructors can assign keys with the indexer straight away.
        /// </summary>
        public AppEvent(EventNames eventName, string category)
        {
            Name = eventName;
            Category = category;
            Parameters = new Dictionary<string, string>();
        }

        public EventNames Name { get; set; }

        public string Category { get; set; }

        public Dictionary<string, string> Parameters { get; set; }

        /// <summary>
        /// The tracking event carries a copy of the parameters, plus the category when there is one.
        /// </summary>
        public virtual AnalyticTrackingEvent CreateTrackEvent()
        {
            return new AnalyticTrackingEvent(Name.ToString(), CreateAttributes());
        }

        protected Dictionary<string, string> CreateAttributes()
        {
            // The attributes are a new dictionary, so later changes to the tracking event's
            // attributes leave Parameters untouched. A null Parameters yields an empty set.
            var attributes = Parameters == null
                ? new Dictionary<string, string>()
                : new Dictionary<string, string>(Parameters);
            // A "Category" entry already in Parameters wins over the Category property. For
            // example, Parameters {Category: "X"} with Category "System" yields Category "X". A
            // null or empty category adds nothing.
            if (!string.IsNullOrEmpty(Category) && !attributes.ContainsKey("Category"))
            {
                attributes.Add("Category", Category);
            }
            return attributes;
        }

        public override string ToString()
        {
            // Shows only the number of parameters, not their contents; a null Parameters prints 0.
            return string.Format("[AppEvent Name={0}, Category={1}, Parameters={2}]", Name, Category,
                Parameters == null ? 0 : Parameters.Count);
        }
    }

    #region SystemEvent

    /// <summary>
    /// Fixes the category to "System" for app lifecycle events.
    /// </summary>
    public class AppSystemEvent : AppEvent
    {
        public AppSystemEvent(EventNames eventName)
            : base(eventName, "System")
        { }
    }

    /// <summary>
    /// The open of a session; its name is AppOpen, and the start mode goes with it.
    /// </summary>
    public class AppSystemOpenEvent : AppSystemEvent
    {
        public AppSystemOpenEvent(AppStartMode startMode)
            : base(EventNames.AppOpen)
        {
            StartMode = startMode;
            // Indexer assignment replaces an existing value, where Add would throw on a duplicate
            // key.
            Parameters["StartMode"] = startMode.ToString();
        }

        public AppStartMode StartMode { get; set; }

        public override AnalyticTrackingEvent CreateTrackEvent()
        {
            // Same attributes as the base method, wrapped in the open-session tracking type
            // instead.
            return new AnalyticTrackingOpenSessionEvent(Name.ToString(), CreateAttributes());
        }
    }

    /// <summary>
    /// The close of a session; its name is AppClosed.
    /// </summary>
    public class AppSystemCloseEvent : AppSystemEvent
    {
        public AppSystemCloseEvent()
            : base(EventNames.AppClosed)
        { }

        public override AnalyticTrackingEvent CreateTrackEvent()
        {
            return new AnalyticTrackingCloseSessionEvent(Name.ToString(), CreateAttributes());
        }
    }

    public class AppSystemTimingEvent : AppSystemEvent
    {
        public AppSystemTimingEvent(EventNames eventName, long ellapsedMilliseconds)
            : base(eventName)
        {
            EllapsedMs = ellapsedMilliseconds;
            // Stored as decimal text, e.g. 1500 becomes "1500".
            Parameters["EllapsedMs"] = ellapsedMilliseconds.ToString();
        }

        public long EllapsedMs { get; set; }
    }

    public class AppUserLocationChangedEvent : AppEvent
    {
        /// <summary>
        /// Uses the "System" category directly, without deriving from AppSystemEvent; the
        /// coordinates arrive as whole numbers and are stored as text.
        /// </summary>
        public AppUserLocationChangedEvent(int lat, int lng)
            : base(EventNames.LocationTaken, "System")
        {
            Parameters["Lat"] = lat.ToString();
            Parameters["Lng"] = lng.ToString();
        }
    }

    #endregion //SystemEvent

    #region ScreenEvent

    /// <summary>
    /// A screen view: the event that caused it and the screen's name.
    /// </summary>
    public class AppScreenEvent : AppEvent
    {
        public AppScreenEvent(EventNames eventName, string category, string screenName)
            : base(eventName, category)
        {
            ScreenName = screenName;
        }

        public string ScreenName { get; set; }

        /// <summary>
        /// This is not an override: CreateTrackEvent still returns a plain tracking event, and only
        /// this method yields the screen type. Keys already in screenEvent.Attributes are kept, and
        /// the copied attributes only fill gaps.
        /// </summary>
        public AnalyticTrackingScreenEvent CreateTrackScreenEvent()
        {
            var screenEvent = new AnalyticTrackingScreenEvent(Name.ToString(), ScreenName);
            foreach (var pair in CreateAttributes())
            {
                if (!screenEvent.Attributes.ContainsKey(pair.Key))
                {
                    screenEvent.Attributes.Add(pair.Key, pair.Value);
                }
            }
            return screenEvent;
        }
    }

    #endregion //ScreenEvent

    #region EngagementEvent

    public class AppEngagementEvent : AppEvent
    {
        /// <summary>
        /// Fixes the category to "Engagement" for every engagement subclass.
        /// </summary>
        public AppEngagementEvent(EventNames eventName)
            : base(eventName, "Engagement")
        { }
    }

    /// <summary>
    /// Engagement with one item (widget, marketplace item), identified by its id.
    /// </summary>
    public class AppEngagementItemEvent : AppEngagementEvent
    {
        public AppEngagementItemEvent(EventNames eventName, string itemId)
            : base(eventName)
        {
            ItemId = itemId;
            // A null id is still kept in ItemId but left out of Parameters.
            if (itemId != null)
            {
                Parameters["ItemId"] = itemId;
            }
        }

        public string ItemId { get; set; }
    }

    public class AppEngagementArticleEvent : AppEngagementEvent
    {
        public AppEngagementArticleEvent(EventNames eventName, ActiveArticle article)
            : base(eventName)
        {
            // With no article or no item, the event carries only its name and the Engagement
            // category.
            if (article == null || article.TheItem == null)
            {
                return;
            }
            var item = article.TheItem;
            AddIfValue("ItemId", item.Id);
            AddIfValue("ArticleTitle", item.Title);
            AddIfValue("AuthorName", item.Author);
            AddIfValue("Url", item.ArticleRealUrl);
            if (article.Channel != null)
            {
                // The channel name is added only when the article has a channel.
                AddIfValue("Channel", article.Channel.Name);
            }
        }

        /// <summary>
        /// Unlike the null checks in the other constructors, this also skips empty strings.
        /// </summary>
        private void AddIfValue(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Parameters[key] = value;
            }
        }
    }

    public class AppEngagementChannelEvent : AppEngagementEvent
    {
        public AppEngagementChannelEvent(EventNames eventName, string channelName, string channelEnabled)
            : base(eventName)
        {
            if (channelName != null)
            {
                Parameters["Channel"] = channelName;
            }
            if (channelEnabled != null)
            {
                Parameters["Enabled"] = channelEnabled;
            }
        }
    }

    public class AppEngagementVideoEvent : AppEngagementEvent
    {
        public AppEngagementVideoEvent(EventNames eventName, string articleId, string videoUrl)
            : base(eventName)
        {
            if (articleId != null)
            {
                Parameters["ItemId"] = articleId;
            }
            if (videoUrl != null)
            {
                Parameters["VideoUrl"] = videoUrl;
            }
        }
    }

    public class AppEngagementGalleryEvent : AppEngagementEvent
    {
        public AppEngagementGalleryEvent(EventNames eventName, string galleryId, string galleryUrl, string channelName)
            : base(eventName)
        {
            if (galleryId != null)
            {
                Parameters["GalleryId"] = galleryId;
            }
            if (galleryUrl != null)
            {
                Parameters["Url"] = galleryUrl;
            }
            if (channelName != null)
            {
                Parameters["Channel"] = channelName;
            }
        }
    }

    #endregion //EngagementEvent

    #region SocialEvent

    /// <summary>
    /// A social action (share, like, comment) on an article, through one network.
    /// </summary>
    public class AppSocialItemEvent : AppEvent
    {
        /// <summary>
        /// Fixes the category to "Social". Network is kept as a property, even when null, because
        /// CreateTrackEvent passes it to the tracking object separately.
        /// </summary>
        public AppSocialItemEvent(EventNames eventName, string networkName, Article article, bool? isShared, string channelName)
            : base(eventName, "Social")
        {
            Network = networkName;
            if (networkName != null)
            {
                Parameters["Network"] = networkName;
            }
            if (article != null)
            {
                if (article.Id != null)
                {
                    Parameters["ItemId"] = article.Id;
                }
                if (article.Title != null)
                {
                    Parameters["ArticleTitle"] = article.Title;
                }
                if (article.Author != null)
                {
                    Parameters["AuthorName"] = article.Author;
                }
            }
            // IsShared is added only when the nullable holds a value, written by bool.ToString as
            // "True" or "False".
            if (isShared.HasValue)
            {
                Parameters["IsShared"] = isShared.Value.ToString();
            }
            if (channelName != null)
            {
                Parameters["Channel"] = channelName;
            }
        }

        public string Network { get; set; }

        public override AnalyticTrackingEvent CreateTrackEvent()
        {
            // The item id comes from Parameters and falls back to an empty string when the article
            // or its Id was missing.
            var socialEvent = new AnalyticTrackingSocialEvent(Name.ToString(), Network,
                Parameters.ContainsKey("ItemId") ? Parameters["ItemId"] : string.Empty);
            foreach (var pair in CreateAttributes())
            {
                // Values the social tracking object set itself take precedence over copied
                // attributes with the same key.
                if (!socialEvent.Attributes.ContainsKey(pair.Key))
                {
                    socialEvent.Attributes.Add(pair.Key, pair.Value);
                }
            }
            return socialEvent;
        }
    }

    #endregion //SocialEvent
}
