/*
 * Wraps an Article as a bindable item for list and detail views. Each constructor hands the
 * article and any click handling to the base class, then calls Init, which reads bookmark state
 * and resolves the channel through the injected services. Detail, text and real URL are read
 * lazily: a getter returns the cached value at once and, when that value is missing or stale,
 * starts an asynchronous service call whose continuation writes the result back. Bound views then
 * refresh through property-changed notifications. An article opened from the bookmarks section
 * that is still bookmarked is read from disk instead of the service. The share helpers build mail,
 * subject and short-message text from the article, app settings and account info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Cirrious.MvvmCross.ViewModels;
using Synolor.Core.Attributes;
using Evtevel.Plugin.Logger;
using Evtevel.Plugin.Social;
using Evtevel.Plugin.Social.SocialNetworksService.DataObjects;

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// Within this class only ArticleText is marked as a data member, so it is the one member
    /// declared here that data-contract serialization picks up.
    /// </summary>
    [DataContract]
    public class ActiveArticle : ActiveTemplateItem<Article>
    {
        #region Fields
        /// <summary>
        /// Used by the ArticleDetails getter to log each read.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("ActiveArticle");
        /// <summary>
        /// Shared cache for both ArticleDetails and PreviewArticleDetails; both setters write here.
        /// </summary>
        private ArticleDetail _articleDetail;
        
        private MvxCommand _openNonNativeTwitterShareCommand;

        /// <summary>
        /// Starts empty rather than null, so the first read of ArticleText starts a fetch. The
        /// setter only accepts a value while this is null or empty.
        /// </summary>
        private string _articleText = string.Empty;
        /// <summary>
        /// Matches a run of two or more line breaks in either style; for example "a\n\n\nb" becomes
        /// "a\r\n\nb".
        /// </summary>
        private readonly string _textFormatRegex = "(\\r\\n|\\n){2,}"; //add a blank line after paragraph

        private MvxTrackingCommand _addLikeCommand;

        private MvxTrackingCommand _userLikedArticleCommand;
        
        private MvxCommand _reloadCommand; 

        /// <summary>
        /// Set by Init in every constructor; all service access in this class goes through it.
        /// </summary>
        private IFactoryService _services;
        #endregion
        public ActiveArticle(IFactoryService services, Article a, Action<Article> realActionOnClick)
            : base(a, realActionOnClick, EventNames.ArticleSelected)
        {
            // Init reads TheItem, which the base constructor has already set.
            Init(services);
        }

        public ActiveArticle(IFactoryService services, Article a) : base(a, null, null, EventNames.ArticleSelected)
        {
            Init(services);
        }

        public ActiveArticle(IFactoryService services, Article a, bool isFromBookmarksSection) : base(a, null, null, EventNames.ArticleSelected)
        {
            // Must be set before Init, because SetChannel skips the position lookup for items from
            // the bookmarks section.
            _isFromBookmarksSection = isFromBookmarksSection;
            Init(services);
        }

        public ActiveArticle(IFactoryService services, Article a, Action<Article> realActionOnClick, Func<bool>
            canExecuteClick)
            : base(a, realActionOnClick, canExecuteClick, EventNames.ArticleSelected)
        {
            Init(services);
        }

        public ActiveArticle(IFactoryService services, Article a, Action<Article> realActionOnClick, Func<bool>
            canExecuteClick, bool isSubscripted)
            : base(a, realActionOnClick, canExecuteClick, EventNames.ArticleSelected)
        {
            Init(services);
            // Runs after Init and writes the article's own flag; a change is raised only when the
            // value differs.
            Subscribed = isSubscripted;
        }

        public ActiveArticle(IFactoryService services, Article a, Action<Article> realActionOnClick, Func<bool>
           canExecuteClick, bool isSubscripted, bool isFromBookmarksSection)
            : base(a, realActionOnClick, canExecuteClick, EventNames.ArticleSelected)
        {
            _isFromBookmarksSection = isFromBookmarksSection;
            Init(services);
            Subscribed = isSubscripted;
        }

        public Channel Channel { get; private set; }
        
        public IMvxCommand OpenCommentsCommand { get; set; }

        public IMvxCommand ReloadCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                return _reloadCommand = _reloadCommand ?? new MvxCommand(Reload);
            }
        }

        public IMvxCommand RemoveBookmarkedArticleCommand
        {
            // Unlike the cached commands, a new instance is returned on each read.
            get { return new MvxCommand(RemoveBookmarked); }
        }

        /// <summary>
        /// Logs the bookmark event, unbookmarks through the helper, then publishes
        /// IsBookmarkedArticle as it stands after the helper returns.
        /// </summary>
        private void RemoveBookmarked()
        {
            _services.EventsService.LogArticleEvent(EventNames.ArticleBookmark, this);
            BookmarksHelper.Instance.UnBookmarkArticle(this, _services);
            _services.Messenger.Publish(new BookmarksMessage(this,TheItem.Id,IsBookmarkedArticle));
        }

        private bool _isBookmarkedArticle;

        public bool IsBookmarkedArticle
        {
            get { return _isBookmarkedArticle; }
            set
            {
                // Equal values return early, so no notification is raised for them.
                if (_isBookmarkedArticle == value)
                {
                    return;
                }
                _isBookmarkedArticle = value;
                RaisePropertyChanged(() => IsBookmarkedArticle);
            }
        }

        private readonly bool _isFromBookmarksSection;
        public bool IsFromBookmarksSection
        {
            get { return _isFromBookmarksSection; }
        }

        public bool ShouldLoadFromDisk
        {
            get
            {
                // True only when both flags hold; an article unbookmarked while open in the
                // bookmarks section gives false, so ArticleDetails goes back to the service.
                return _isFromBookmarksSection && _isBookmarkedArticle;
            }
        }
        public bool IsBreakingNews { get; set; }

        /// <summary>
        /// Writes the bookmark field directly, so no notification is raised during construction,
        /// then resolves the channel.
        /// </summary>
        private void Init(IFactoryService services)
        {
            _services = services;
            _isBookmarkedArticle = _services.DataService.IsArticleBookmarked(TheItem.Id);
            SetChannel();
        }

        private void SetChannel()
        {
            // OriginalChannelId wins when non-zero; with OriginalChannelId 0 and ChannelId 12,
            // channel 12 is looked up.
            var realChannelId = TheItem.OriginalChannelId != 0
                ? TheItem.OriginalChannelId
                : TheItem.ChannelId;
            // Channel stays null when no channel id matches.
            Channel = _services.ChannelManagementService.Channels.FirstOrDefault(channel => channel.Id.Equals(realChannelId));
            if (!_isFromBookmarksSection && Channel != null)
            {
                // The position is looked up in the list for ChannelId itself. The cast gives null
                // when the service returns another collection type, and ChannelPosition then keeps
                // its default of 0.
                var allArticles =
                    _services.ContentService.GetChannelItems(TheItem.ChannelId) as List<IContentItem>;
                if (allArticles != null)
                {
                    ChannelPosition = allArticles.FindIndex(i => i.Id == TheItem.Id);
                }
            }
        }

        /// <summary>
        /// Index of the article in its channel's item list: -1 when FindIndex finds no match, 0
        /// when the lookup is skipped.
        /// </summary>
        public int ChannelPosition { get; set; }
        
        private IMvxCommand _sendShareEventCommand;
        public IMvxCommand SendShareEventCommand
        {
            get
            {
                _sendShareEventCommand = _sendShareEventCommand ??
                                         new MvxCommand<SocialNetworkEventArgs>(SendEvent);
                return _sendShareEventCommand;
            }
        }

        public void SendEvent(SocialNetworkEventArgs appSocialNetworksEventArgs)
        {
            // The event collection service is resolved on the first call and cached. If resolution
            // yields null, the method returns without logging.
            _eventCollectionService = _eventCollectionService ?? Mvx.Resolve<IEventCollectionService>();
            if (_eventCollectionService == null)
            {
                return;
            }
            // Channel can be null when no channel id matched, and then no channel name is passed.
            _eventCollectionService.LogSocialEvent(EventNames.ArticleShared, appSocialNetworksEventArgs, TheItem,Channel != null ? Channel.Name : null);
        }
        private IEventCollectionService _eventCollectionService;

        public IMvxCommand AddLikeCommand
        {
            get
            {
                // Created once; the tracking command carries the like-click event name, this item
                // and the network.
                _addLikeCommand = _addLikeCommand ?? new MvxTrackingCommand(EventNames.ArticleLikeClicked, this, AppSocialNetworks.Facebook, AddLike);
                return _addLikeCommand;
            }
        }

        private void Reload()
        {
            // Passes true as the second argument, unlike the getters, and hands the result to the
            // ArticleDetails setter, which decides whether to notify.
            if (_services.ArticleService != null)
                _services.ArticleService.GetArticleDetail(TheItem.Id, true, false)
               .ContinueWith(t => { ArticleDetails = t.Result; },
                            TaskContinuationOptions.ExecuteSynchronously);
        }

        private async void AddLike()
        {
        }

        /// <summary>
        /// Returns an empty string when no resource loader resolves or the template resource is
        /// absent.
        /// </summary>
        public string GetShareMailText()
        {
            IMvxResourceLoader resourceLoader;
            Mvx.TryResolve(out resourceLoader);
            if (resourceLoader == null)
            {
                return string.Empty;
            }

            if (!resourceLoader.ResourceExists("ExtraResources/Text/EmailTemplate.txt"))
            {
                return string.Empty;
            }
            var template = resourceLoader.GetTextResource("ExtraResources/Text/EmailTemplate.txt");
            // Placeholders are replaced literally one after another. The user, source and tracking
            // placeholders become empty. GooglePlayUrl falls back to empty before escaping, and
            // the landing page placeholder uses CreateShareLink.
            var s = template.Replace("{title-name}", _services.AppSettings.TitleName)
                      .Replace("{userid}", string.Empty)
                      .Replace("{source}", string.Empty)
                      .Replace("{cid}", string.Empty)
                      .Replace("{sid}", string.Empty)
                      .Replace("{iid}", string.Empty)
                      .Replace("{article-url}", Uri.EscapeUriString(TheItem.ArticleRealUrl))
                      .Replace("{appid}", _services.AppSettings.AppId)
                      .Replace("{ic}", string.Empty)
                      .Replace("{t}", string.Empty)
                      .Replace("{article-title}", TheItem.Title)
                      .Replace("{title-contact}",
                               _services.AccountInfoService.AccountInfo.ContactUrl)
                      .Replace("{device-name}", _services.DeviceInfo.DeviceName)
                      .Replace("{image-url}", TheItem.ImageUrl)
                      .Replace("{title-url}",
                               _services.AccountInfoService.AccountInfo.ContactUrl)
                      .Replace("{land-page-url}", CreateShareLink())
                      .Replace("{ios-store-link}",
                               _services.AccountInfoService.AccountInfo.ITunesUrl)
                      .Replace("{ios-store-image}",
                               @"http://ax.phobos.apple.com.edgesuite.net/images/web/linkmaker/badge_appstore-lrg.gif")
                      .Replace("{android-store-link}",
                               Uri.EscapeUriString(_services.AccountInfoService.AccountInfo.GooglePlayUrl ??
                                                   string.Empty));

            return s;
        }

        public string GetSubjectForShare()
        {
            // A non-empty title selects the long subject format with app title and article title;
            // otherwise only the app title is used.
            if (TheItem != null && !string.IsNullOrEmpty(TheItem.Title))
            {
                return string.Format(AttributesStrings.SHARE_SUBJECT_TEXT_LONG, _services.AppSettings.TitleName, TheItem.Title);
            }
            return string.Format(AttributesStrings.SHARE_SUBJECT_TEXT_SHORT, _services.AppSettings.TitleName);
        }

        private string CreateShareLink()
        {
            // Fills the query with the app id, article id, share scheme, the fixed request type
            // "article" and the real article URL, which is inserted as is.
            return string.Format(
                @"http://share-links.example/upload.html?tid={0}&aid={1}&package=LorleTo&scheme={2}&requri={3}&arturl={4}",
                _services.AppSettings.AppId, TheItem.Id, _services.AppSettings.ShareScheme, "article", TheItem.ArticleRealUrl);
        }

        public IMvxCommand OpenNonNativeTwitterShareCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                return _openNonNativeTwitterShareCommand = _openNonNativeTwitterShareCommand ??
                                                           new MvxCommand(OpenTwitterShare);
            }
        }

        private async void OpenTwitterShare()
        {
            // Same truncation as GetShareTwitterText: titles shorter than TwitterStringLength are
            // kept whole, and longer ones are cut and given "...".
            string title = TheItem.Title.Length < TwitterStringLength ? TheItem.Title : TheItem.Title.Substring(0, TwitterStringLength) + "...";
            title = "\"" + title + "\"";
            var share = new ShareItem(title) { Links = new List<Uri>() { new Uri(TheItem.ArticleRealUrl) } };
        }

        public ArticleDetail LoadArticleDetails(bool toRefresh)
        {
            // Waits on the task through Result, and passes true as the third argument, unlike the
            // property getters.
            var articleDetail = _services.ArticleService.GetArticleDetail(TheItem.Id, toRefresh, true).Result;
            if (articleDetail != null)
            {
                // Only fills ArticleText if it is still empty, because that setter ignores later
                // values.
                ArticleText = articleDetail.ArticleText;
            }
            return articleDetail;
        }

        public ArticleDetail ArticleDetails
        {
            get
            {
                // Logs the article id and which source the read will use before any loading
                // starts.
                Logger.InfoFormat("Loading ArticleDetails aId : {0} loading from disk : {1}", TheItem.Id,ShouldLoadFromDisk); 
                // Nothing is fetched while a cached detail exists and does not report NeedUpdate.
                if (_articleDetail == null || _articleDetail.NeedUpdate)
                {
                    if (_services.ArticleService != null)
                    {
                        // The disk path returns at once and assigns the field without
                        // notification; it runs again on every read while the loaded detail is
                        // null or needs an update.
                        if(ShouldLoadFromDisk)
                        {
                            _articleDetail = _services.DataService.LoadBookmarkedArticleDetail(TheItem.Id);
                            return _articleDetail;
                        }
                        // The call is not awaited, so the getter normally returns the old,
                        // possibly null, value. The continuation then writes the result through
                        // the setter, which notifies bindings.
                        _services.ArticleService.GetArticleDetail(TheItem.Id, true, false)
                            .ContinueWith(task =>
                            {
                                // Only a completed, non-faulted result is written back.
                                if (task.IsCompleted && !task.IsFaulted)
                                {
                                    ArticleDetails = task.Result;
                                }
                            }, TaskContinuationOptions.ExecuteSynchronously);
                    }
                }
                return _articleDetail;
            }
            set
            {
                // Notifies when exactly one of the old and new values is null, or when both exist
                // with different UpdateTime. A new instance with the same UpdateTime is ignored
                // and the old object kept.
                if ((_articleDetail != value && (_articleDetail == null || value == null)) || (_articleDetail != null && value != null && !_articleDetail.UpdateTime.Equals(value.UpdateTime)))
                {
                    _articleDetail = value;
                    RaisePropertyChanged(() => ArticleDetails);
                }
            }
        }

        /// <summary>
        /// Behaves like ArticleDetails, but never reads from disk and passes false as the refresh
        /// argument. It shares the same field, and its setter raises the change under the
        /// ArticleDetails name.
        /// </summary>
        public ArticleDetail PreviewArticleDetails
        {
            get
            {
                if (_articleDetail == null || _articleDetail.NeedUpdate)
                {
                    if (_services.ArticleService != null)
                        _services.ArticleService.GetArticleDetail(TheItem.Id, false, false)
                           .ContinueWith(task =>
                           {
                               if (task.IsCompleted && !task.IsFaulted)
                               {
                                       ArticleDetails = task.Result;
                               }
                           }, TaskContinuationOptions.ExecuteSynchronously);
                }
                return _articleDetail;
            }
            set
            {
                if ((_articleDetail != value && (_articleDetail == null || value == null)) || (_articleDetail != null && value != null && !_articleDetail.UpdateTime.Equals(value.UpdateTime)))
                {
                    _articleDetail = value;
                    RaisePropertyChanged(() => ArticleDetails);
                }
            }
        }

        public bool HasAccess()
        {
            // Free articles are always accessible; premium ones only when Subscribed is true.
            return TheItem.IsPremium ? Subscribed : true;
        }

        public bool Subscribed
        {
            // Stored on the article model itself, so the state travels with TheItem.
            get { return TheItem.Subscribed; }
            set
            {
                if (TheItem.Subscribed != value)
                {
                    TheItem.Subscribed = value;
                    RaisePropertyChanged(() => Subscribed);
                }
            }
        }

        /// <summary>
        /// Title length limit used by both short-message share builders.
        /// </summary>
        private const int TwitterStringLength = 89;
        
        [DataMember]
        public string ArticleText
        {
            get
            {
                if (string.IsNullOrEmpty(_articleText) && _services.ArticleService != null)
                {
                    // Starts a non-refresh fetch and returns the current empty value; the
                    // continuation fills the text through the setter.
                    _services.ArticleService.GetArticleDetail(TheItem.Id, false, false)
                        .ContinueWith(task =>
                        {
                            if (task.IsCanceled || task.IsFaulted || task.Result == null)
                            {
                                return string.Empty;
                            }
                            ArticleText = task.Result.ArticleText;
                            return _articleText;
                        },TaskContinuationOptions.ExecuteSynchronously);
                }
                return _articleText;
            }
            set
            {
                // The text is effectively write-once: a value is taken only while the current text
                // is null or empty and the new value differs.
                if (_articleText != value && string.IsNullOrEmpty(_articleText))
                {
                    // Collapses runs of blank lines; a null value stays null.
                    _articleText = value != null ? Regex.Replace(value, _textFormatRegex, "\r\n\n") : value;
                    // Strips a leading copy of the title. With title "Rain" and text
                    // "Rain\n\nToday", the regex gives "Rain\r\n\nToday", the substring gives
                    // "\r\n\nToday", and the trim leaves "Today".
                    if (!string.IsNullOrEmpty(TheItem.Title) && _articleText != null && _articleText.StartsWith(TheItem.Title))
                    {
                        _articleText = _articleText.Substring(TheItem.Title.Length);
                        _articleText = _articleText.TrimStart();
                    }
                    // No notification for an empty result, so the text stays empty and the next
                    // read fetches again.
                    if(!string.IsNullOrEmpty(_articleText))
                        RaisePropertyChanged(() => ArticleText);
                }
            }
        }

        public string ArticleRealUrl
        {
            get
            {
                // Resolves the real URL from ArticleUrl only when the model has none yet.
                if (string.IsNullOrEmpty(TheItem.ArticleRealUrl) && _services.ArticleService != null)
                {
                    _services.RestService.GetRealUrlAsync(TheItem.ArticleUrl)
                        .ContinueWith(task =>
                        {
                            if (task.IsCanceled || task.IsFaulted)
                            {
                                return string.Empty;
                            }
                            // Stored on the model without a property-changed event, so bindings
                            // see it only on a later read.
                            TheItem.ArticleRealUrl = task.Result;
                            return TheItem.ArticleRealUrl;
                        }, TaskContinuationOptions.ExecuteSynchronously);
                }
                return TheItem.ArticleRealUrl;
            }
        }

        public AnnotationsStruct Annotations
        {
            // A new struct is built from the current article on each read.
            get { return new AnnotationsStruct(TheItem); }
        }

        public bool UseComment
        {
            get
            {
                // Requires account info to exist, the comment flag to be on and a non-empty forum
                // URL.
                return _services.AccountInfoService.AccountInfo != null &&
                       _services.AccountInfoService.AccountInfo.DisqusOn &&
                        !string.IsNullOrEmpty(_services.AccountInfoService.AccountInfo.DisqusForumUrl);
            }
        }

        public IMvxCommand ArticleLiked
        {
            get
            {
                // The lambda starts UpdateLikesCount and discards the returned task.
                _userLikedArticleCommand = _userLikedArticleCommand ?? new MvxTrackingCommand(EventNames.ArticleLiked, this, AppSocialNetworks.Facebook, () => UpdateLikesCount());
                return _userLikedArticleCommand;
            }
        }

        private async Task UpdateLikesCount()
        {
            try
            {
                // Adds one locally so the view updates at once, then replaces the count with the
                // server value. Any exception leaves the local +1 in place.
                Likes += 1; 
                Likes = await _services.ServerService.GetFaceBookLikes(TheItem.ArticleRealUrl);
            }
            catch (Exception)
            {
            }
        }

        public int Likes
        {
            get
            {
                // Likes, Shares and CommentsCount all live on the article model and notify only
                // when the value changes.
                return TheItem.Likes;
            }
            set
            {
                if (value != TheItem.Likes)
                {
                    TheItem.Likes = value;
                    RaisePropertyChanged(() => Likes);
                }
            }
        }

        public int Shares
        {
            get
            {
                return TheItem.Shares;
            }
            set
            {
                if (value != TheItem.Shares)
                {
                    TheItem.Shares = value;
                    RaisePropertyChanged(() => Shares);
                }
            }
        }

        public int CommentsCount
        {
            get { return TheItem.CommentsCount; }
            set
            {
                if (value != TheItem.CommentsCount)
                {
                    TheItem.CommentsCount = value;
                    RaisePropertyChanged(() => CommentsCount);
                }
            }
        }

        public void SetChannel(Channel matchChannel)
        {
            // Sets the channel only when the lookup in SetChannel() found none, so an existing
            // match is never replaced.
            if (Channel == null)
            {
                Channel = matchChannel;
            }
        }
        public string GetShareTwitterText()
        {
            // A 100-character title becomes its first 89 characters plus "...". A title of exactly
            // 89 characters is not shorter than the limit, so it also gets "..." appended.
            string mesage = TheItem.Title.Length < TwitterStringLength ? TheItem.Title : TheItem.Title.Substring(0, TwitterStringLength) + "...";
            mesage = "\"" + mesage + "\"";
            // Reads the URL straight from the model, so no resolve through ArticleRealUrl is
            // started.
            mesage = mesage + "\n" + TheItem.ArticleRealUrl;
            return mesage;
        }
    }
}
