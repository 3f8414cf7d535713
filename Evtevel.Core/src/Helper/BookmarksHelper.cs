/*
 * Removes a bookmark from an article through the services the caller passes in. A shared instance
 * is created lazily on first access to Instance.
 */
using Evtevel.Core.ViewModels;
using Evtevel.Core.Services;
using Evtevel.Utils;

namespace Evtevel.Core.Helper
{
    public class BookmarksHelper
    {
        private static BookmarksHelper _instance;
        public static BookmarksHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BookmarksHelper();
                }

                return _instance;
            }
        }

        public BookmarksHelper() { }

        /// <summary>
        /// Deletes the stored bookmark through DataService, clears the article's
        /// IsBookmarkedArticle flag, then removes article.TheItem.Id from UserService's bookmarked
        /// list. article.TheItem must be non-null.
        /// </summary>
        public void UnBookmarkArticle(ActiveArticle article, IFactoryService factoryService)
        {
            factoryService.DataService.DeleteBookmarkedArticle(article);
            article.IsBookmarkedArticle = false;
            factoryService.UserService.RemoveArticleFromeBookMarkedArticles(article.TheItem.Id);
        }
    }
}
