using System.Collections.Generic;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The channels, sections, marketplace items and breaking news the server manages.
	/// </summary>
	public interface IChannelManagementService : IService
	{
		IEnumerable<Channel> Channels { get; }

		BreakingNewsDto BreakingNewsDto { get; set; }

		IEnumerable<MarketplaceItem> MarketplaceItems { get; }

		IEnumerable<SubSection> Sections { get; }

		Dictionary<int, string> PhotoGalleryIdToTitleDictionary { get; }

		Dictionary<int, string> VideoGalleryIdToTitleDictionary { get; }

		Dictionary<int, string> WidgetIdToTitleDictionary { get; }
	}
}
