using System.Threading.Tasks;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The full content of the articles, kept in the local store.
	/// </summary>
	public interface IArticleService : IService
	{
		Task<ArticleDetail> GetArticleDetail(string id, bool refresh = false, bool waitLoad = false);

		void DeleteArticleDetails(string id);
	}
}
