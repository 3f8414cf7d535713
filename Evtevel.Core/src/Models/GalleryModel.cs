/*
 * Gallery models. GalleryInfo is a table row keyed by its string Id (PrimaryKey from the MvvmCross
 * Sqlite plugin). Gallery wraps an Info and exposes template and content members read from it.
 * ImageGallery adds its images, which are GalleryItem rows keyed by an int Id. The comparers treat
 * galleries and images as equal by title, and ImageGalleryComparer reuses ItemsHelper.SameItems
 * for the image lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Synolor.Core.Templates;

namespace Evtevel.Core.Models
{
    public class GalleryInfo
    {
        public GalleryInfo()
        {

        }

        [PrimaryKey]
        public string Id { get; set; }
        public int ChannelId { get; set; }
        public int OriginalChannelId { get; set; }
        public string ChannelName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public string Author { get; set; }
        public string Icon { get; set; }
        public DateTime Date { get; set; }
        public DateTime Update { get; set; }
    }

    [DataContract]
    public class Gallery : ITemplateItem, IContentItem
    {
        public Gallery()
        {

        }

        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public GalleryInfo Info { get; set; }


        /// <summary>
        /// Has no setter, and each read builds a new one-element list, so changes made to the
        /// returned list are lost.
        /// </summary>
        [DataMember]
        public List<string> Tags
        {
            get
            {
                return new List<string>() { "Gallery" };
            }
        }

        /// <summary>
        /// Thumbnail and ChannelId read through Info, so both throw NullReferenceException while
        /// Info is null.
        /// </summary>
        public string Thumbnail { get { return Info.Icon; } }

        public int ChannelId
        {
            get
            {
                return Info.ChannelId;
            }
        }
    }
   
    public class ImageGallery : Gallery
    {
        public ImageGallery()
        {

        }
        public List<GallerySingleImage> Images { get; set; }
       
    }

    public class GalleryItem
    {
        public GalleryItem()
        {

        }
        [PrimaryKey]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Copyright { get; set; }
        public string Credit { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// Dates are kept as strings here, unlike the DateTime dates on GalleryInfo; nothing in
        /// this class parses them.
        /// </summary>
        public string PubDate { get; set; }
        public string UpdateDate { get; set; }
    }

    public class GallerySingleImage : GalleryItem
    {
        public GallerySingleImage()
        {

        }

        public string Image { get; set; }

        public string GalleryId { get; set; }

    }

    /// <summary>
    /// Equality and hash both use only Title, so they agree with each other; a null Title makes
    /// GetHashCode throw.
    /// </summary>
    class GalleryItemComparer : IEqualityComparer<GalleryItem>
    {
        public GalleryItemComparer()
        {

        }

        public bool Equals(GalleryItem i, GalleryItem j)
        {
            return i.Title == j.Title;
        }

        public int GetHashCode(GalleryItem a)
        {
            return a.Title.GetHashCode();
        }
    }

    class ImageGalleryComparer : IEqualityComparer<ImageGallery>
    {
        public ImageGalleryComparer()
        {

        }

        public bool Equals(ImageGallery i, ImageGallery j)
        {


            // List<GallerySingleImage> is passed as IEnumerable<GalleryItem> through covariance.
            // Images are then matched as sets of titles, and two null image lists count as equal.
            return i.Info.Title == j.Info.Title && ItemsHelper.SameItems<GalleryItem>(i.Images, j.Images,new GalleryItemComparer());

        }

        /// <summary>
        /// Hashes only the title, which Equals also requires to match, so equal galleries always
        /// share a hash.
        /// </summary>
        public int GetHashCode(ImageGallery a)
        {
            return a.Info.Title.GetHashCode();
        }
    }
}
