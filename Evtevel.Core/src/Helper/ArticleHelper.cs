/*
 * Merges a freshly received article into an existing one in place and reports whether anything
 * changed. The ActiveArticle overload copies the channel position, then hands off to the Article
 * overload. That overload compares properties through CompareAndChangeProperty and replaces the
 * link list when it differs. It resets IsViewed whenever it reports a change.
 */
using System;
using System.Linq;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Models;
using System.Collections.Generic;

namespace Evtevel.Core.Helper
{
    internal class ArticleHelper
    {
        public static bool CompareAndChangeArticle(ActiveArticle oldArticle, ActiveArticle newArticle)
        {
            // Copied unconditionally, so a change of ChannelPosition alone does not make this
            // return true.
            oldArticle.ChannelPosition = newArticle.ChannelPosition;
            return CompareAndChangeArticle(oldArticle.TheItem, newArticle.TheItem);
        }

        public static bool CompareAndChangeArticle(Article oldArticle, Article newArticle)
        {
            // With either side null nothing is copied and the result is oldArticle == newArticle.
            // Two nulls give true; one null gives false.
            if (oldArticle == null || newArticle == null)
                return oldArticle == newArticle;

            bool result = false;
            // Because || short-circuits, each comparison runs only while result is still false.
            // The first property found to differ is copied to oldArticle, and the later checks in
            // this chain are then not evaluated.
            result = result || CompareAndChangeProperty(oldArticle.ArticleUrl, newArticle.ArticleUrl, p => { oldArticle.ArticleUrl = p; });
            result = result || CompareAndChangeProperty(oldArticle.Title, newArticle.Title, p => { oldArticle.Title = p; });
            result = result || CompareAndChangeProperty(oldArticle.Subtitle, newArticle.Subtitle, p => { oldArticle.Subtitle = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImageUrl, newArticle.ImageUrl, p => { oldArticle.ImageUrl = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImageQuality, newArticle.ImageQuality, p => { oldArticle.ImageQuality = p; });
            result = result || CompareAndChangeProperty(oldArticle.ChannelId, newArticle.ChannelId, p => { oldArticle.ChannelId = p; });
            result = result || CompareAndChangeProperty(oldArticle.Author, newArticle.Author, p => { oldArticle.Author = p; });
            result = result || CompareAndChangeProperty(oldArticle.DataPublished, newArticle.DataPublished, p => { oldArticle.DataPublished = p; });
            result = result || CompareAndChangeProperty(oldArticle.ArtId, newArticle.ArtId, p => { oldArticle.ArtId = p; });
            result = result || CompareAndChangeProperty(oldArticle.IsBN, newArticle.IsBN, p => { oldArticle.IsBN = p; });
            result = result || CompareAndChangeProperty(oldArticle.IsPremium, newArticle.IsPremium, p => { oldArticle.IsPremium = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImCenterX, newArticle.ImCenterX, p => { oldArticle.ImCenterX = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImCenterY, newArticle.ImCenterY, p => { oldArticle.ImCenterY = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImageCaption, newArticle.ImageCaption, p => { oldArticle.ImageCaption = p; });
            result = result || CompareAndChangeProperty(oldArticle.PhotoCredit, newArticle.PhotoCredit, p => { oldArticle.PhotoCredit = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImageWidth, newArticle.ImageWidth, p => { oldArticle.ImageWidth = p; });
            result = result || CompareAndChangeProperty(oldArticle.ImageHeight, newArticle.ImageHeight, p => { oldArticle.ImageHeight = p; });

            // A null or empty incoming ArticleRealUrl never overwrites the stored one.
            if (!string.IsNullOrEmpty(newArticle.ArticleRealUrl))
            {
                result = result || CompareAndChangeProperty(oldArticle.ArticleRealUrl, newArticle.ArticleRealUrl, p => { oldArticle.ArticleRealUrl = p; });
            }

            result = result || CompareAndChangeProperty(oldArticle.Order, newArticle.Order, p => { oldArticle.Order = p; });
            // Compares the links in order with their default equality. On a difference, oldArticle
            // gets a new list copied from newArticle.Links instead of sharing that list instance.
            if (!oldArticle.Links.SequenceEqual(newArticle.Links))
            {
                oldArticle.Links = new List<Link>(newArticle.Links);
                result = true;
            }

            // Any reported change resets IsViewed to false.
            if (result)
                oldArticle.IsViewed = false;

            return result;
        }

        /// <summary>
        /// Uses EqualityComparer&lt;T&gt;.Default, so strings compare by content and value types by
        /// value. The setter runs only on a difference, and the return value tells whether it ran.
        /// </summary>
        static bool CompareAndChangeProperty<T>(T oldValue, T newValue, Action<T> setter)
        {
            if (!EqualityComparer<T>.Default.Equals(oldValue, newValue))
            {
                setter(newValue);
                return true;
            }

            return false;
        }
    }
}
