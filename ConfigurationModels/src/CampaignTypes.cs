/*
 * Holds the campaign type names as constants; Types returns them as a list whose only entry is
 * ChannelOptimize.
 */
using System.Collections.Generic;

namespace ConfigurationModels
{
    public class CampaignTypes
    {
        public  const string ChannelOptimize = "ChannelOptimize";

        /// <summary>
        /// list of type names of Campaign
        /// </summary>
        public static List<string> Types
        {
            get
            {
                
                // A new list on each access, so callers may change it without touching shared
                // state.
                var  vals =  new List<string>();
                vals.Add(ChannelOptimize);
                return vals;
            }
          
        }
    }
}
