/*
 * Plain data holder for a push notification's version, article ID, title, URL, channel IDs and
 * campaign ID, with no behavior of its own.
 */
namespace Evtevel.Core
{
    public class PushFile
    {
        public PushFile()
        {
        }

        public int version { get; set; }
        public string articleID { get; set; }
        public string title { get; set; }
        public string url { get; set; }
        public int channelId { get; set; }
        
        public int NewChannelId { get; set; }
        public string campaignId { get; set; }
    }
}
