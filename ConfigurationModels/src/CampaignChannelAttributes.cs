/*
 * Attribute set that gives a campaign a channel id and an optional OptimizeFrom value.
 */
namespace ConfigurationModels
{
    public class CampaignChannelAttributes:CampaignAttributes
    {
        public int ChannelId { get; set; }
        public int? OptimizeFrom { get; set; }
    }
}
