/*
 * Caches one article's detail for SQLite storage, keyed by ArticleId. Related and ArticleContent
 * persist through paired JSON string columns, and setting either side of a pair updates the other.
 * NeedUpdate compares the age of UpdateTime with UpdateInterval.
 */
using System;
using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Newtonsoft.Json;
using Synolor.Content.DomainElements;
using Synolor.Core.SynolorItems;
using Evtevel.Core.Converters;
using Evtevel.Core.Dtos;
using Article = Evtevel.Core.Models.Article;

namespace Evtevel.Core.Models
{
    public class ArticleDetail
    {

        String _relatedString;
        ArticleRelatedResponseDto _articleRelatedResponse;
        private List<string> _related;
        public string Content { get; set; }
        [PrimaryKey]
        public string ArticleId { get; set; }

        [Ignore]
        public List<string> Related
        {
            get { return _related; }
            set
            {
                _related = value;
                _relatedString = value != null ? JsonConvert.SerializeObject(value) : String.Empty;
            }
        }

        public string RelatedString
        {
            get { return _relatedString; }
            set
            {
                _relatedString = value;
                // Parses eagerly, so a malformed string throws here; an empty string gives an
                // empty list.
                _related = string.IsNullOrEmpty(value) ? new List<string>() : JsonConvert.DeserializeObject<List<string>>(value);
            }
        }

        private Synolor.Content.DomainElements.Article _articleContent;

        [Ignore]
        public Synolor.Content.DomainElements.Article ArticleContent
        {
            get { return _articleContent; }
            set
            {
                _articleContent = value;
                _articleContentString = value != null ? JsonConvert.SerializeObject(value) : String.Empty;
            }
        }

        private String _articleContentString;
        public string ArticleContentString
        {
            get { return _articleContentString; }
            set
            {
                _articleContentString = value;
                // Goes through the ArticleContent setter, which re-serializes and overwrites the
                // string just stored; an empty string therefore turns into the JSON of an empty
                // Article.
                ArticleContent = string.IsNullOrEmpty(value) ? new Synolor.Content.DomainElements.Article() : JsonConvert.DeserializeObject<Synolor.Content.DomainElements.Article>(value);
            }
        }
        
        [Ignore]
        public ISynolorItemContainer Items { get; set; }
        [Ignore]
        public string ArticleText { get; set; }
        public DateTime UpdateTime { get; set; }
        [Ignore]
        public bool NeedUpdate
        {
            // UpdateInterval is in milliseconds and is not persisted, so it is 0 after loading.
            // With UpdateTime at 10:00 and an interval of 300000 (five minutes), the result is
            // true from just after 10:05 by local time.
            get { return DateTime.Now - UpdateTime > TimeSpan.FromMilliseconds(UpdateInterval); }
        }
        [Ignore]
        public int UpdateInterval { get; set; }
    }
}
