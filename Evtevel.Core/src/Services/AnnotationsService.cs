/*
 * Periodically fetches per-article social counts from the server and copies them onto the articles
 * held by the content service, matching each entry's key to an article's real URL. PostInit
 * creates one RepeatedBackgroundTask that runs UpdateAnnotations, using 5000 and the ten-minute
 * interval constant. UpdateAnnotations stores the fetched dictionary in _annotations and applies
 * it. RefreshAnnotations reapplies that stored dictionary without fetching. AnnotationsStruct is
 * the serializable record of counts for one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Newtonsoft.Json;

namespace Evtevel.Core.Services
{
    [DataContract]
    public class AnnotationsStruct
    {
        public AnnotationsStruct()
        {
        }

        /// <summary>
        /// Copies all six values, including LastAccessed.
        /// </summary>
        public AnnotationsStruct(AnnotationsStruct annotationsStruct) : this()
        {
            Likes = annotationsStruct.Likes;
            PlusOne = annotationsStruct.PlusOne;
            Tweets = annotationsStruct.Tweets;
            Shares = annotationsStruct.Shares;
            CommentsCount = annotationsStruct.CommentsCount;
            LastAccessed = annotationsStruct.LastAccessed;
        }

        /// <summary>
        /// LastAccessed is not taken from the article and keeps its default value.
        /// </summary>
        public AnnotationsStruct(Article article) : this()
        {
            Likes = article.Likes;
            PlusOne = article.PlusOne;
            Tweets = article.Tweets;
            Shares = article.Shares;
            CommentsCount = article.CommentsCount;
        }

        [DataMember]
        public int Likes { get; set; }

        [DataMember]
        public int PlusOne { get; set; }

        [DataMember]
        public int Tweets { get; set; }

        [DataMember]
        public int Shares { get; set; }

        [DataMember]
        public int CommentsCount { get; set; }

        [DataMember]
        public DateTime LastAccessed { get; set; }
    }


    public class AnnotationsClientService : IAnnotationsService, IService
    {
        private static readonly string ClassTagName = typeof(AnnotationsClientService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);
        private readonly IRestService _restService;
        private readonly IContentService _contentService;
        private readonly IServerService _serverService;
        private RepeatedBackgroundTask _annotationsTask;
        private bool _isInit;
        /// <summary>
        /// 600000 ms is ten minutes.
        /// </summary>
        private static readonly int SOCIAL_ANNOTATION_REFRESH_INTERVAL_IN_MS = 600000;

        /// <summary>
        /// Null until the first successful fetch, and replaced as a whole on each fetch rather than
        /// merged.
        /// </summary>
        private Dictionary<string, AnnotationsStruct> _annotations;

        public AnnotationsClientService(IRestService restService, IContentService contentService, IServerService serverService)
        {
            _restService = restService;
            _contentService = contentService;
            _serverService = serverService;
        }

        public Task<Dictionary<string, AnnotationsStruct>> GetAllAnnotations()
        {
            return null;
        }

        public void RefreshAnnotations()
        {
            ApplyAnnotations();
        }

        /// <summary>
        /// Only sets the flag, so any later call returns true straight away.
        /// </summary>
        public async Task<bool> Init()
        {
            try
            {
                if (IsInit)
                    return true;

                _isInit = true;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public void PostInit()
        {
            // The null check keeps repeated PostInit calls from starting a second repeating task.
            if (_annotationsTask == null)
                _annotationsTask = new RepeatedBackgroundTask(UpdateAnnotations, 5000, SOCIAL_ANNOTATION_REFRESH_INTERVAL_IN_MS);
        }

        public bool IsInit
        {
            get
            {
                return _isInit;
            }
        }

        /// <summary>
        /// Returns false only when the response or its dictionary is null. Exceptions are logged
        /// and still give true.
        /// </summary>
        private async Task<bool> UpdateAnnotations()
        {
            try
            {
                // With ConfigureAwait(false), the rest of the method, including ApplyAnnotations,
                // may run on a thread-pool thread.
                AnnotationsResponseDto annotationsResponse = await _restService.GetAsync<AnnotationsResponseDto>(_serverService.AnnotationsUri).ConfigureAwait(false);
                if (annotationsResponse == null || annotationsResponse.Annotations == null)
                    return false;							

                _annotations = annotationsResponse.Annotations;

                ApplyAnnotations();
            }
            catch (Exception e)
            {
                Logger.Error(e, "UpdateAnnotations");
            }
            return true;
        }


        private void ApplyAnnotations()
        {
            // Reads the field once, so a fetch that replaces _annotations during the loop does not
            // change the dictionary being enumerated.
            Dictionary<string, AnnotationsStruct> annotations = _annotations;

            if (annotations == null)
                return;

            List<Article> articles = _contentService.Articles;

            if (!articles.Any())
                return;

            foreach (KeyValuePair<string, AnnotationsStruct> annotation in annotations)
            {
                // Uses a linear search, and only the first article with that URL is updated. Keys
                // with no matching article are skipped, and LastAccessed is never copied onto
                // articles.
                var article = articles.FirstOrDefault(a => a.ArticleRealUrl == annotation.Key);
                if (article == null)
                    continue;

                article.CommentsCount = annotation.Value.CommentsCount;
                article.Likes = annotation.Value.Likes;
                article.PlusOne = annotation.Value.PlusOne;
                article.Tweets = annotation.Value.Tweets;
                article.Shares = annotation.Value.Shares;

            }
        }
    }
}
