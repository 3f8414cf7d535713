using System.Collections.Generic;
using Evtevel.Core.ViewModels;
using System.Threading.Tasks;
using Evtevel.Core.Models;
using System.Linq;
using Synolor.Core.Templates;
using Synolor.Core.Models;

namespace Evtevel.Core.Services
{
    public class UserService : IUserService
    {

        private bool _isInit = true;
        public UserService()
        {
        }


        #region IUserService implementation

        public Channel CurrentChannel { get; set; }

        public string CurrentArticleId { get; set; }

        public async Task<bool> Init()
        {
            _isInit = true;
            return true;
        }

        public void PostInit()
        {
        }

        public bool IsInit { get { return _isInit; }  }

        /// <summary>
        /// The articles among FilteredArticles; other items (galleries, videos, widgets) are left out.
        /// </summary>
        public IEnumerable<Article> VisibleArticles
        {
            get
            {
                if (FilteredArticles != null)
                {
                    return FilteredArticles.OfType<ActiveArticle>().Select(article => article.TheItem).ToList();
                }
                return new List<Article>();
            }
        }

        /// <summary>
        /// Not initialised here, and null when the bookmarked articles could not be read; add and
        /// remove do nothing while it is null.
        /// </summary>
        public List<ActiveArticle> BookMarkedArticles { get; set; }

        public void AddArticleToBookMarkedArticles(ActiveArticle article)
        {
            BookMarkedArticles?.Add(article);
        }

        public void RemoveArticleFromeBookMarkedArticles(string id)
        {
            // Only the first article with a matching Id is removed.
            var art = BookMarkedArticles?.FirstOrDefault(a => a.TheItem.Id == id);
            if (art != null)
            {
                BookMarkedArticles.Remove(art);
            }
        }

        public IEnumerable<ITemplateItem> FilteredArticles { get; set; }

        #endregion
    }
}
