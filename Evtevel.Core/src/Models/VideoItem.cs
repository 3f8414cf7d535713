/*
 * Wraps a VideoInfo as a template item. Tags, Id, ChannelId and Thumbnail are all read through
 * Info, so Info must be set before any of them is read.
 */
using System.Collections.Generic;
using Synolor.Core.Templates;

namespace Evtevel.Core.Models
{
    public class VideoItem : ITemplateItem, IContentItem
    {
        public VideoItem()
        {
        }

        public VideoInfo Info { get; set; }

        public List<string> Tags
        {
            get
            {
                // A new single-tag list is built on every read.
                return new List<string> { "Video" };
            }
        }

        public string Id
        {
            get
            {
                // ToString on a string returns the same text, and a null Info or Id throws.
                return Info.Id.ToString();
            }
        }

        public int ChannelId
        {
            get
            {
                return Info.ChannelId;
            }
        }

        public string Thumbnail
        {
            get
            {
                return Info.Thumbnail;
            }
        }
    }
}
