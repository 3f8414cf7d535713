/*
 * Declares the user's current reading state: the visible and filtered articles, the current
 * channel and article id, and a list of bookmarked articles.
 */
using System.Collections.Generic;
using Evtevel.Core.Models;
using Synolor.Core.Templates;
using Evtevel.Core.ViewModels;

namespace Evtevel.Core.Services
{
	public interface IUserService : IService
	{
		IEnumerable<Article> VisibleArticles { get; }
		List<ActiveArticle> BookMarkedArticles { get; set; }
		IEnumerable<ITemplateItem> FilteredArticles { get; set; }
		Evtevel.Core.Models.Channel CurrentChannel { get; set; }
		string CurrentArticleId { get; set; }
		void AddArticleToBookMarkedArticles (ActiveArticle article);
		/// <summary>
		/// Removal goes by article id, while adding takes the whole ActiveArticle.
		/// </summary>
		void RemoveArticleFromeBookMarkedArticles (string id);
	}
}
