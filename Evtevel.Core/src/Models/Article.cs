/*
 * Holds one article for display and storage, built from a basic response DTO, from a
 * content-library article plus channel ids, or empty. The content-library constructor flattens the
 * first image, the related links and three metadata flags into flat properties. Images persists
 * through ImagesString as JSON and is parsed lazily on first read. Links and Images carry Ignore,
 * so only ImagesString holds image data in storage. Equals compares almost every field, while
 * ArticleComparer matches on Title alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using Synolor.Content.BasicElements;
using Synolor.Content.DomainElements;
using Synolor.Core.Templates;
using Evtevel.Core.Converters;
using Evtevel.Core.Dtos;
using Link = Evtevel.Core.Models.Link;

namespace Evtevel.Core.Models
{
    public class Article : MvxNotifyPropertyChanged, ITemplateItem, IContentItem
    {
        public Article(BasicArticleResponseDto featuredArticleResponseDto)
        {
            Id = featuredArticleResponseDto.Id;
            Title = featuredArticleResponseDto.Title;
            // Uri.UnescapeDataString throws on a null Link and turns percent escapes back into
            // characters, so "a%2Fb" becomes "a/b".
            ArticleUrl = Uri.UnescapeDataString(featuredArticleResponseDto.Link);
            DataPublished = featuredArticleResponseDto.DataPublished;
            Author = featuredArticleResponseDto.Author;
            // After unescaping, '+' is also turned into a space in the form-encoding style, so
            // "pic%2F1+2.jpg" becomes "pic/1 2.jpg".
            ImageUrl = Uri.UnescapeDataString(featuredArticleResponseDto.ImageUrl).Replace('+', ' ');
            Subtitle = featuredArticleResponseDto.Body;
            // Goes through the Images setter, so ImagesString becomes the JSON of an empty list
            // rather than staying null.
            Images = new List<Image>();
            
            // _isViewed is already false here, so the setter raises no change notification.
            IsViewed = false;
        }

        public Article(Synolor.Content.DomainElements.Article synolorArticle, int channelId, int originChannelId)
        {
            Id = synolorArticle.Id;
            ChannelId = channelId;
            OriginalChannelId = originChannelId;

            // A missing Link yields an empty URL instead of null, and ArticleRealUrl then falls
            // back to this value.
            ArticleUrl = synolorArticle.Link != null ? synolorArticle.Link.Url : string.Empty;
            Title = synolorArticle.Title;
            Subtitle = synolorArticle.Description ?? string.Empty;
            Author = synolorArticle.Author != null ? synolorArticle.Author.Name ?? string.Empty : string.Empty;
            // A missing CreatedDate becomes default(DateTime) before conversion, and the result is
            // kept as a string.
            DataPublished = TimeConverter.DateTimeToSeconds(synolorArticle.CreatedDate.GetValueOrDefault()).ToString();

            // Both fields start empty so that articles without images still have non-null values,
            // and so that the StartsWith check further down has a string to test.
            ImageUrl = string.Empty;
            ImageCaption = string.Empty;
            if (synolorArticle.Images != null && synolorArticle.Images.Any())
            {
                // Only the first image feeds the flat image properties; the whole list is still
                // kept in Images below.
                var image = synolorArticle.Images.First();

                var defaultLink = image.DefaultLink;
                ImageCaption = image.Description ?? string.Empty;
                ImageUrl = defaultLink.Url;
                ImCenterX = defaultLink.CenterX;
                ImCenterY = defaultLink.CenterY;
                PhotoCredit = image.Credit;
                ImageWidth = defaultLink.Width;
                ImageHeight = defaultLink.Height;

                // When the source has no images, Images is never assigned, so ImagesString stays
                // null and reading Images yields a new empty list.
                Images = synolorArticle.Images;
            }

            Links = new List<Evtevel.Core.Models.Link>();
            if (synolorArticle.RelatedLinks != null && synolorArticle.RelatedLinks.Any())
            {
                // Order numbers the links 0, 1, 2 in source order, and ForeignId ties each link
                // back to this article's Id.
                var orderCounter = 0;
                foreach (var link in synolorArticle.RelatedLinks)
                {
                    Links.Add(new Evtevel.Core.Models.Link
                    {
                        DisplayText = link.DisplayText,
                        Url = link.Url,
                        Order = orderCounter++,
                        ExternalUrl = link.AlternateUrl,
                        ForeignId = synolorArticle.Id
                    });
                }
            }


            // Each key is optional; when a key is absent, HasVideo and IsPremium stay false and
            // ArtId stays null.
            if (synolorArticle.Metadata != null)
            {
                if (synolorArticle.Metadata.ContainsKey("isVideo"))
                {
                    HasVideo = synolorArticle.Metadata["isVideo"].ParseToBool();
                }
                if (synolorArticle.Metadata.ContainsKey("artId"))
                {
                    ArtId = synolorArticle.Metadata["artId"];
                }
                if (synolorArticle.Metadata.ContainsKey("isPremium"))
                {
                    IsPremium = synolorArticle.Metadata["isPremium"].ParseToBool();
                }
            }

            if (ImageUrl.StartsWith("//"))
            {
                ImageUrl = "http:" + ImageUrl;
            }

            // The alternate URL wins when it is present and non-empty; otherwise ArticleRealUrl
            // equals ArticleUrl, which may be empty.
            ArticleRealUrl = synolorArticle.Link != null && !string.IsNullOrEmpty(synolorArticle.Link.AlternateUrl) ? synolorArticle.Link.AlternateUrl : ArticleUrl;
        }

        /// <summary>
        /// Leaves every other property at its default, including Links as null and Images as an
        /// empty list on first read.
        /// </summary>
        public Article()
        {
            IsViewed = false;
        }
        #region GetterSetters

        private bool _isViewed;
        
        [DataMember]
        public string Id { get; set; }
        
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string ArticleUrl { get; set; }

        [DataMember]
        public string ArticleRealUrl { get; set; }

        [DataMember]
        public string Subtitle { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public int ImageSize { get; set; }

        [DataMember]
        public bool IsSmallTile { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string DataPublished { get; set; }

        [DataMember]
        public int ChannelId { get; set; }
        [DataMember]
        public int OriginalChannelId { get; set; }

        [DataMember]
        public string ArtId { get; set; }

        [DataMember]
        public string ImageCaption { get; set; }

        [DataMember]
        public int CommentsCount { get; set; }

        [DataMember]
        public int Likes { get; set; }

        [DataMember]
        public int PlusOne { get; set; }

        [DataMember]
        public int Tweets { get; set; }

        [DataMember]
        public int Shares { get; set; }

        [DataMember]
        public bool HasVideo { get; set; }

        [DataMember]
        public int ImageQuality { get; set; }

        [DataMember]
        public bool IsBN { get; set; }

        [DataMember]
        public bool IsPremium { get; set; }

        [DataMember]
        public float ImCenterX { get; set; }
        [DataMember]
        public float ImCenterY { get; set; }
        [DataMember]
        public string PhotoCredit { get; set; }
        [DataMember]
        public int ImageWidth { get; set; }
        [DataMember]
        public int ImageHeight { get; set; }

        /// <summary>
        /// Raises PropertyChanged only on an actual change, so setting the same value twice
        /// notifies once at most. It has no DataMember attribute, unlike the fields around it.
        /// </summary>
        public bool IsViewed { 
            get { return _isViewed; } 
            set { 
                if (_isViewed != value) {
                    _isViewed = value;
                    RaisePropertyChanged(() => IsViewed);
                } 
            }
        }

        [DataMember]
        public bool Subscribed { get; set; }

        [DataMember]
        public int Order { get; set; }

        [Ignore]
        public List<Link> Links { get; set; }

        [DataMember]
        public string ReadMoreLink { get; set; }

        /// <summary>
        /// Setting the string drops the cached list, so the next read of Images parses the new
        /// JSON.
        /// </summary>
        [DataMember]
        public string ImagesString
        {
            get
            {
                return _imagesString;
            }
            set
            {
                _imagesString = value;
                _imagesList = null;
            }
        }

        [Ignore]
        public List<Image> Images
        {
            get
            {
                if (_imagesList == null)
                {
                    // A null or empty string gives an empty list; the parsed list is cached until
                    // ImagesString or Images is set again.
                    _imagesList = string.IsNullOrEmpty(_imagesString) ? new List<Image>() : Newtonsoft.Json.JsonConvert.DeserializeObject<List<Image>>(_imagesString);
                }

                return _imagesList;
            }
            set
            {
                _imagesList = value;
                // Assigning null caches null and stores an empty string, so the next read returns
                // a fresh empty list.
                _imagesString = value != null ? Newtonsoft.Json.JsonConvert.SerializeObject(value) : string.Empty;
            }
        }

        /// <summary>
        /// Has no storage of its own and always mirrors ImageUrl.
        /// </summary>
        public string Thumbnail
        {
            get
            {
                return ImageUrl;
            }
        }

        /// <summary>
        /// Leaves out OriginalChannelId and IsViewed. Links is compared with object.Equals, which
        /// for a List is identity, so articles holding distinct Links lists are unequal unless both
        /// lists are null.
        /// </summary>
        private bool Equals(Article other)
        {
            return string.Equals(Id, other.Id) && string.Equals(Title, other.Title) && string.Equals(ArticleUrl, other.ArticleUrl) && string.Equals(ArticleRealUrl, other.ArticleRealUrl) && string.Equals(Subtitle, other.Subtitle) && string.Equals(ImageUrl, other.ImageUrl) && ImageSize == other.ImageSize && IsSmallTile.Equals(other.IsSmallTile) && string.Equals(Author, other.Author) && string.Equals(DataPublished, other.DataPublished) && ChannelId == other.ChannelId && string.Equals(ArtId, other.ArtId) && string.Equals(ImageCaption, other.ImageCaption) && CommentsCount == other.CommentsCount && Likes == other.Likes && PlusOne == other.PlusOne && Tweets == other.Tweets && Shares == other.Shares && HasVideo.Equals(other.HasVideo) && ImageQuality == other.ImageQuality && IsBN.Equals(other.IsBN) && IsPremium.Equals(other.IsPremium) && ImCenterX.Equals(other.ImCenterX) && ImCenterY.Equals(other.ImCenterY) && string.Equals(PhotoCredit, other.PhotoCredit) && ImageWidth == other.ImageWidth && ImageHeight == other.ImageHeight && Subscribed.Equals(other.Subscribed) && Order == other.Order && Equals(Links, other.Links) && string.Equals(ReadMoreLink, other.ReadMoreLink);
        }

        [Ignore]
        public List<string> Tags
        {
            // Builds a new single-item list on every read.
            get { return new List<string> { "Article" }; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a subclass instance never equals a plain
            // Article.
            if (obj.GetType() != GetType()) return false;
            return Equals((Article)obj);
        }

        private string _imagesString;
        private List<Image> _imagesList;

        #endregion GetterSetters
    }

    /// <summary>
    /// Matches on Title alone with ordinal string equality, so two articles with the same title and
    /// different ids count as duplicates; hashing needs a non-null Title.
    /// </summary>
    public class ArticleComparer : IEqualityComparer<Article>
    {
        public bool Equals(Article i, Article j)
        {
            return i.Title == j.Title;
        }

        public int GetHashCode(Article a)
        {
            return a.Title.GetHashCode();
        }
    }
}
