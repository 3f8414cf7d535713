/*
 * Plain data-contract types that describe a gallery feed: a response carries an id and a list of
 * channels, each channel holds image galleries and video galleries, and each of those holds its
 * images or videos. Every property is marked DataMember without a Name, so its wire name is the
 * property name exactly as spelled, including the lowercase forms and `desciption`. The empty
 * constructors do no work. A serializer fills the properties, and a member missing from the input
 * stays at its default: null for strings and arrays, 0 for ints, and DateTime.MinValue for dates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// Top-level envelope: `data` has one entry per channel, in the order received.
    /// </summary>
    [DataContract]
    public class GalleriesResponseDto
    {
        public GalleriesResponseDto()
        {

        }

        [DataMember]
        public string uniqueId { get; set; }
        [DataMember]
        public List<GalleriesChannelResponse> data { get; set; }
    }

    /// <summary>
    /// One channel, with its image galleries and video galleries in two separate arrays; either
    /// array can be null if the input omits it.
    /// </summary>
    [DataContract]
    public class GalleriesChannelResponse
    {
        public GalleriesChannelResponse()
        {

        }
        [DataMember]
        public int channelID { get; set; }
        [DataMember]
        public string channelName { get; set; }
        [DataMember]
        public GalleryDto[] galleries { get; set; }
        [DataMember]
        public VideoGalleryDto[] videogalleries { get; set; }
    }

    /// <summary>
    /// Image gallery metadata plus its images; `date` and `update` are non-nullable, so a missing
    /// value reads as DateTime.MinValue, not null.
    /// </summary>
    [DataContract]
    public class GalleryDto
    {
        public GalleryDto()
        {

        }

        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string url { get; set; }
        [DataMember]
        public string author { get; set; }
        [DataMember]
        public string icon { get; set; }
        [DataMember]
        public DateTime date { get; set; }
        [DataMember]
        public DateTime update { get; set; }
        [DataMember]
        public ImageGalleryDto[] images { get; set; }
    }

    /// <summary>
    /// One image in a gallery; `smallImage` and `bigImage` are two separate strings, and nothing
    /// here links or checks them.
    /// </summary>
    [DataContract]
    public class ImageGalleryDto
    {
        public ImageGalleryDto()
        {

        }
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string copyright { get; set; }
        [DataMember]
        public string credit { get; set; }
        [DataMember]
        public string desciption { get; set; }
        [DataMember]
        public string smallImage { get; set; }
        [DataMember]
        public string bigImage { get; set; }
    }


    /// <summary>
    /// Video counterpart of GalleryDto: it has no description or url of its own, and its items sit
    /// in `videos`.
    /// </summary>
    [DataContract]
    public class VideoGalleryDto
    {
        public VideoGalleryDto()
        {

        }
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string credit { get; set; }
        [DataMember]
        public string icon { get; set; }
        [DataMember]
        public DateTime date { get; set; }
        [DataMember]
        public DateTime update { get; set; }
        [DataMember]
        public Video[] videos { get; set; }
    }

    [DataContract]
    public class Video
    {
        public Video()
        {

        }
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string credit { get; set; }
        [DataMember]
        public string desciption { get; set; }
        [DataMember]
        public string thumbnail { get; set; }
        [DataMember]
        public string videoUrl { get; set; }
        /// <summary>
        /// Width and height are plain ints, so 0 means the value was missing.
        /// </summary>
        [DataMember]
        public int width { get; set; }
        [DataMember]
        public int height { get; set; }
        [DataMember]
        public DateTime pubDate { get; set; }
        [DataMember]
        public DateTime updateDate { get; set; }
    }
}
