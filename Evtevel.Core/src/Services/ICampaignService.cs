using System.Collections.Generic;
using ConfigurationModels;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The target campaigns that optimise a channel's content.
	/// </summary>
	public interface ICampaignService : IService
	{
		List<TargetCampaign> Campaigns { get; set; }

		string CheckChannelCampaignExists(int channelId);
	}
}
