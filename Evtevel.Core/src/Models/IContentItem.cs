namespace Evtevel.Core.Models
{
	/// <summary>
	/// An item of a channel's content (article, gallery, video).
	/// </summary>
	public interface IContentItem
	{
		string Id { get; }

		int ChannelId { get; }

		string Thumbnail { get; }
	}
}
