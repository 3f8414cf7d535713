/*
 * Declares the Synolor rendering service: it renders an article as HTML, arranges items into
 * templated pages, resizes content and refreshes the app attributes it exposes.
 */
using System.Threading.Tasks;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;
using Synolor.Content.DomainElements;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	public interface ISynolorService : IService
	{
		/// <summary>
		/// Both Article types are qualified because Evtevel.Core.Models and
		/// Synolor.Content.DomainElements are both imported and each defines an Article.
		/// </summary>
		string RenderContentAsHtml(Models.Article article, Synolor.Content.DomainElements.Article articleContent);
		ItemsTemplateProvider GetTemplatedItems (ITemplateItemsSupplier items, 
		                                                 int maxTemplates, bool isPortrait, ItemsType itemsType, bool fillLastPage);
		Task RefreshAppAttributes();	
		SynolorApplication ApplicationAttributes { get; }
		string Target { get; set; }

		string GetResizedContent(string content);
	}
}
