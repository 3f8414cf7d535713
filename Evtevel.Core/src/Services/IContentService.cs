using System.Collections.Generic;
using System.Threading.Tasks;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The content items (articles, galleries, videos) of the channels, from the local store or
	/// the server.
	/// </summary>
	public interface IContentService : IService
	{
		List<IContentItem> Items { get; }

		List<Article> Articles { get; }

		int GetDefaultChannelId { get; }

		void AddArticle(Article article);

		Article GetArticle(string articleId);

		ImageGallery GetPhotoGallery(string galleryId);

		VideoItem GetVideoItem(string videoId);

		bool IsLatestContentInChannel(int channelId);

		IEnumerable<IContentItem> GetChannelItems(int channelId);

		Task<IEnumerable<IContentItem>> GetLatestChannelItems(int channelId);

		Task<IEnumerable<IContentItem>> LoadChannelItems(int channelId);

		Task RefreshItemsStatus();
	}
}
