/*
 * Describes a channel, with two reserved negative ids for special and bookmarks channels.
 * InnerChannelsIds persists as a JSON string column and is parsed when that string is set.
 * Equality checks selected fields plus the inner ids, regardless of their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Newtonsoft.Json;
using Synolor.Core.Templates;
using Evtevel.Core.Dtos;
using Evtevel.Plugins.Analytics;

namespace Evtevel.Core.Models
{
    public class Channel
    {
        #region ConstsChannelIds

        /// <summary>
        /// Negative values keep these reserved ids from colliding with positive channel ids.
        /// </summary>
        public const int SPECIAL_CHANNEL_ID = -1;
        public const int BOOKMARKS_CHANNEL_ID = -2;
        #endregion

        private string _innerChannelsIdsString;
        private List<int> _innerChannelsIds;

        #region GetterSetters

        public int Id { get; set; }

        public int ManagedChannelId { get; set; }

        public string Name { get; set; }

        public string Color { get; set; }

        public bool ManageEnabled { get; set; }

        public int SelectionChannelColor { get; set; }
        public string IconUrl { get; set; }
        public bool DefaultChannel { get; set; }
        public bool IsBookmarksChannel { get; set; }
        public bool IsPremium { get; set; }
        public bool Subscribed { get; set; }

        public string InnerChannelsIdsString
        {
            get
            {
                return _innerChannelsIdsString;
            }
            set
            {
                _innerChannelsIdsString = value;
                // Parses eagerly, so a malformed string throws; an empty or null string gives an
                // empty list.
                _innerChannelsIds = string.IsNullOrEmpty(value) ? new List<int>() : JsonConvert.DeserializeObject<List<int>>(value);
            }
        }

        [Ignore]
        public List<int> InnerChannelsIds
        {
            get
            {
                // Lazily creates an empty list, so this getter never returns null.
                if (_innerChannelsIds == null)
                {
                    _innerChannelsIds = new List<int>();
                }
                return _innerChannelsIds;
            }
            set
            {
                _innerChannelsIds = value;
                // Assigning null stores an empty string, and the getter then replaces the null
                // list with an empty one.
                _innerChannelsIdsString = value != null ? JsonConvert.SerializeObject(value) : string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// IconUrl, DefaultChannel, IsBookmarksChannel and Subscribed are not compared, so channels
        /// that differ only in those fields are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var otherChannel = obj as Channel;

            if (otherChannel == null)
            {
                return false;
            }
            return Id == otherChannel.Id &&
                   ManagedChannelId == otherChannel.ManagedChannelId &&
                   Name == otherChannel.Name &&
                   Color == otherChannel.Color &&
                   ManageEnabled == otherChannel.ManageEnabled &&
                   SelectionChannelColor == otherChannel.SelectionChannelColor &&
                   IsPremium == otherChannel.IsPremium &&
                   IsInnerChannelsIdsEqual(InnerChannelsIds, otherChannel.InnerChannelsIds);
        }

        private bool IsInnerChannelsIdsEqual(List<int> innerChannelsIds, List<int> innerChannelsIds2)
        {
            // Equals passes the non-null getter results, so these null branches only matter for
            // other callers.
            if (innerChannelsIds == null && innerChannelsIds2 == null)
            {
                return true;
            }
            if (innerChannelsIds != null && innerChannelsIds2 == null
                || innerChannelsIds == null && innerChannelsIds2 != null)
            {
                return false;
            }
            // Compares sorted copies, so [3,1,2] equals [1,2,3]; duplicates still count, so
            // [1,1,2] does not equal [1,2].
            return innerChannelsIds.OrderBy(x => x).SequenceEqual(innerChannelsIds2.OrderBy(x => x));
        }
    }
}
