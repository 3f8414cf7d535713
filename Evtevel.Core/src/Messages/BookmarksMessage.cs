/*
 * Internal MvvmCross messenger message that pairs an article id with a flag saying whether that
 * article is bookmarked.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	internal class BookmarksMessage : MvxMessage
	{
		public BookmarksMessage(object sender, string articleId, bool isBookmarked) : base(sender)
		{
			this.ArticleId = articleId;
			this.IsBookmarked = isBookmarked;
		}

		public string ArticleId { get; set; }

		public bool IsBookmarked { get; set; }

	}
}
