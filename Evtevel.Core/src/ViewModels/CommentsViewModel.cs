/*
 * Drives the comments screen for one article. The constructor reads the Disqus forum URL from
 * account info and subscribes to restart messages. Init then looks up the article, derives a
 * thread identifier and builds CommentUrl for the view to load. Init does nothing when no forum
 * URL is configured or the article or services are missing, and an invalid result is logged and
 * replaced with an empty string. Both GoBackCommand and restart messages close the view model.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Synolor.Core.Templates;

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// Plain data holders with a service name and URL; the Disqus variant adds a title and an
    /// identifier.
    /// </summary>
    public class CommentingServiceData
    {
        public CommentingServiceData() {}

        public string Name { get; set; }

        public string Url { get; set; }
    }

    public class DisqusData : CommentingServiceData
    {
        public DisqusData() {}

        public string Title { get; set; }

        public string Identifier { get; set; }
    }

    public class CommentsViewModel : MvxViewModel
    {
        private static readonly Evtevel.Plugin.Logger.ILog Logger = Evtevel.Plugin.Logger.LogManager.GetLogger("CommentsViewModel");
        private ActiveArticle _article;
        private MvxTrackingCommand _goBackCommand;
        private SynolorApplication _applicationAttributes;
        private readonly IFactoryService _factoryService;
        private string _commentUrl;
        private MvxSubscriptionToken _closeMessageToken;
        private CommentsProvider _commentsProvider;
        private readonly string _forumUrl;

        public CommentsViewModel(IFactoryService factoryService)
        {
            _factoryService = factoryService;

            // The forum URL is read once here; Init relies on it and returns immediately when it
            // is null or empty.
            if (factoryService.AccountInfoService != null && factoryService.AccountInfoService.AccountInfo != null)
            {
                _forumUrl = factoryService.AccountInfoService.AccountInfo.DisqusForumUrl;
            }

            // The token is kept in a field because MvvmCross messenger subscriptions are held
            // weakly and end once their token is collected; the handler runs on a thread-pool
            // thread.
            _closeMessageToken = Mvx.Resolve<IMvxMessenger>().SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
        }

        private IFactoryService Services
        {
            get { return _factoryService; }
        }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);      
        }

        public SynolorApplication ApplicationAttributes
        {
            get { return _applicationAttributes; }
            set
            {
                _applicationAttributes = value;
                RaisePropertyChanged(() => ApplicationAttributes);
            }
        }

        public ActiveArticle Article
        {
            get { return _article; }
            set
            {
                _article = value;
                RaisePropertyChanged(() => Article);
            }
        }

        public void Init(string articleId)
        {
            if (string.IsNullOrEmpty(_forumUrl))
            {
                return;
            }

            SetArticle(articleId);
            
            // Stops before touching CommentUrl when the article was found neither in content nor
            // in bookmarks, or when account info or the SynolorService is unavailable.
            if (_article == null || _article.TheItem == null || Services.AccountInfoService.AccountInfo == null || Services.SynolorService == null )
            {
                return;
            }

            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;

            string thread_identifier = string.Empty;
            string thread_identifier2 = string.Empty;

            // Exactly one identifier gets a value: either the article id goes into the identifier
            // query field, or the regex-derived value from the article's real URL goes into the
            // url field.
            if (Services.AccountInfoService.AccountInfo.DisqusArticleIdAsIdentifier)
            {
                thread_identifier2 = articleId;
            }
            else
            {
                thread_identifier = GetThreadIdentifier(Services.AccountInfoService.AccountInfo.DisqusUrlIdentifierRegEx,_article.TheItem.ArticleRealUrl);   
            }
            
            switch (_commentsProvider)
            {
                case CommentsProvider.Disqus:
                    // Example: with the forum URL "x?f=1", an article id of "42" and the
                    // article-id option on, this gives "x?f=1&identifier=42&url=&title=". The
                    // values are URL-encoded.
                    CommentUrl = string.Format(_forumUrl + "&identifier={0}&url={1}&title={2}", Uri.EscapeDataString(thread_identifier2 ?? string.Empty), Uri.EscapeDataString(thread_identifier ?? string.Empty), string.Empty);
                    break;
                // LiveFyre leaves CommentUrl unchanged, and any other provider value throws.
                case CommentsProvider.LiveFyre:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("_commentsProvider");
            }

            Uri newUri;
            // Anything that does not parse as an absolute URI is logged and cleared, so the view
            // sees an empty string rather than a broken address.
            if (!Uri.TryCreate(CommentUrl, UriKind.Absolute, out newUri))
            {
                Logger.Error(string.Format("Comments URL validation error: {0}", CommentUrl), "Init");
                CommentUrl = string.Empty;
            }
        }

        /// <summary>
        /// Builds an identifier from a scheme of ';'-separated parts. Parts starting with regex=
        /// are matched against the input and contribute their whole match, and other parts are
        /// copied literally. For example, the scheme "p-;regex=\d+" with input "a/123" gives
        /// "p-123". An empty scheme or an empty result returns the input unchanged.
        /// </summary>
        private static string GetThreadIdentifier(string scheme, string inputString)
        {
            if (string.IsNullOrEmpty(scheme))
            {
                return inputString;
            }

            string res = string.Empty;

            try
            {
                var arrStr = scheme.Split(';');
                foreach (string s in arrStr)
                {
                    if (s.StartsWith("regex="))
                    {
                        var m = Regex.Match(inputString, s.Remove(0, 6));
                        if (m.Success & m.Groups.Count > 0)
                        {
                            res += m.Groups[0];
                        }
                    } else
                    {
                        res += s;
                    }
                }
            } catch (Exception ex)
            {
                // A failure, such as an invalid pattern, is logged and keeps whatever was built up
                // to that point.
                Logger.Error(ex, "GetThreadIdentifier");
            }

            
            
            return string.IsNullOrEmpty(res) ? inputString : res;
        }

        private void SetArticle(string articleId)
        {
            // Prefers the content service copy and wraps it in a new ActiveArticle. Otherwise it
            // searches bookmarked articles by id, leaving _article null if neither source has it.
            var article = Services.ContentService.GetArticle(articleId);

            if (article != null)
            {
                _article = new ActiveArticle(Services, article, null);
            }
            else
            {
                _article = Services.UserService.BookMarkedArticles?.FirstOrDefault(a => a.Id == articleId);
            }
        }

        public IMvxCommand GoBackCommand
        {
            get
            {
                // Created lazily on first access and then reused, so the article logged with
                // CommentsClosed is whatever _article held at that first read.
                _goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.CommentsClosed,
                                                                          _article,
                                                                          AppSocialNetworks.Comments,
                                                                          DoGoBack);
                return _goBackCommand;
            }
        }

        public string CommentUrl
        {
            get { return _commentUrl; }
            set
            {
                _commentUrl = value;
                RaisePropertyChanged(() => CommentUrl);
            }
        }

        public string CommentsHtmlQuery { get; set; }

        private void DoGoBack()
        {
            Close(this);
        }
    }
}
