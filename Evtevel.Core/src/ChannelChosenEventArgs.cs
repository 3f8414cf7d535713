/*
 * Builds the list of section names that leads down to a chosen channel, with the channel's own
 * name at the end, and keeps a caller-supplied IsFromTicker flag. The constructor computes the
 * path once, from the section list it is given.
 */
using System.Collections.Generic;
using System.Linq;
using Evtevel.Core.Dtos;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core
{
    public class ChannelChosenEventArgs
    {
        private static readonly ILog Logger = LogManager.GetLogger("ChannelChosenEventArgs");

        public ChannelChosenEventArgs(
            List<SubSection> channelsSections,
            int channelId,
            string channelName,
            bool isFromTicker = false)
        {
            SubSectionsPath = GetSubSectionsPath(channelsSections, channelId, channelName);
            IsFromTicker = isFromTicker;
        }

        public List<string> SubSectionsPath { get; set; }

        public bool IsFromTicker { get; set; }

        private List<string> GetSubSectionsPath(List<SubSection> channelsSections, int channelId, string channelName)
        {
            // The channel name goes in first so that, after the final reverse, it ends the path. A
            // null section list gives a path of just this one name.
            var result = new List<string> { channelName };

            if (channelsSections == null)
            {
                return result;
            }

            try
            {
                var currentSection = channelsSections.FirstOrDefault(cs => cs.ChannelIds.Contains(channelId));
                // Starts at the first section whose ChannelIds holds the channel and climbs
                // through parent ids. It stops at a missing parent or at a section whose parent id
                // equals its own id, and that section is left out. Example: channel Sport sits in
                // section 3 (parent 2), section 2 has parent 1, and section 1 has parent 1. The
                // walk collects Sport, 3's name and 2's name, and the reverse gives [2's name, 3's
                // name, Sport].
                while (currentSection != null && currentSection.SectionId != currentSection.SectionParentId)
                {
                    result.Add(currentSection.SectionName);
                    currentSection =
                        channelsSections.FirstOrDefault(cs => cs.SectionId == currentSection.SectionParentId);
                }

                result.Reverse();
            }
            catch (System.Exception ex)
            {
                // An exception is only logged, so the names gathered up to that point come back
                // without the reverse step.
                Logger.ErrorFormat("Failed to retrieve correct SubSectionsPath : {0}", ex.StackTrace);
            }

            return result;
        }
    }
}
