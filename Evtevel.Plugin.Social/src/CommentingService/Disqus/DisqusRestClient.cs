/*
 * Calls the Disqus 3.0 REST API through an injected IRestService. Each call builds a dictionary of
 * parameters and resolves a relative endpoint against BaseApiUri; reads go out as GET with a query
 * string, and votes as a form-encoded POST. DisqusGetComments follows the reply cursor page by
 * page, gathers every post into one flat list, and only then turns it into a reply tree.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evtevel.Utils.Helpers;
using Evtevel.Utils.RestClient;

namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
    public class DisqusRestClient
    {
        private readonly IRestService _restService;

        protected Uri BaseApiUri = new Uri("https://disqus.com/api/3.0/");

        public DisqusRestClient(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// Returns only top-level posts, with their replies nested in ChildPosts; limit sets the
        /// page size, and nextPageToken, if given, starts reading from that cursor instead of the
        /// first page.
        /// </summary>
        public async Task<IEnumerable<Post>> DisqusGetComments(string forum, string threadLink, int limit = 100, string nextPageToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var allPosts = new List<Post>();

            // The thread is named by its link, sent as "link:" followed by threadLink; the same
            // dictionary is reused for every page.
            var queryParams = new Dictionary<string, string>
            {
                {"api_key", CommentingServiceData.DisqusClientId},
                {"thread", "link:" + threadLink},
                {"forum", forum},
            };
            DisqusGetPostsResponse response;
            do
            {
                // A limit of zero or less leaves the parameter off, so the page size is whatever
                // the API uses by default.
                if (limit > 0)
                {
                    if (queryParams.ContainsKey("limit"))
                    {
                        queryParams["limit"] = limit.ToString();
                    }
                    else
                    {
                        queryParams.Add("limit", limit.ToString());
                    }
                }

                // Puts the cursor from the previous page into the existing dictionary, so each
                // request keeps the same api_key, thread and forum values.
                if (!string.IsNullOrEmpty(nextPageToken))
                {
                    if (queryParams.ContainsKey("cursor"))
                    {
                        queryParams["cursor"] = nextPageToken;
                    }
                    else
                    {
                        queryParams.Add("cursor", nextPageToken);
                    }
                }


                response = await CreateGetRequest<DisqusGetPostsResponse>("threads/listPosts.json", queryParams, cancellationToken).ConfigureAwait(false);

                nextPageToken = response.Cursor.Next;

                // Posts from every page are collected before building the tree, so a reply whose
                // parent arrived on an earlier page still gets attached.
                allPosts.AddRange(response.Response);

            } while (response.Cursor.HasNext);

            return allPosts.BuildTree();
        }

        /// <summary>
        /// Unlike the other calls, the API key comes from the caller instead of
        /// CommentingServiceData.
        /// </summary>
        public Task<DisqusThreadLookupResponse> DisqusThreadLookupByLink(string forum, string threadLink, string disqusClientId, CancellationToken cancellationToken = default(CancellationToken))
        {
            var queryParams = new Dictionary<string, string>
            {
                {"api_key", disqusClientId},
                {"thread", "link:" + threadLink},
                {"forum", forum},
            };

            return CreateGetRequest<DisqusThreadLookupResponse>("forums/listThreads.json", queryParams, cancellationToken);
        }

        /// <summary>
        /// The vote is sent as the integer value of the Vote enum.
        /// </summary>
        public Task<DisqusCommentVoteResponse> DisqusVoteComment(string postId, Vote vote, CancellationToken cancellationToken = default(CancellationToken))
        {
            var queryParams = new Dictionary<string, string>
            {
                {"api_key", CommentingServiceData.DisqusClientId},
                {"post", postId},
                {"vote", ((int) vote).ToString()},
            };

            return CreatePostRequest<DisqusCommentVoteResponse>("posts/vote.json", queryParams, cancellationToken);
        }

        private Task<T> CreateGetRequest<T>(string callUri, Dictionary<string, string> queryParams, CancellationToken cancellationToken = default(CancellationToken)) where T : new()
        {
            // AddQueryParam comes from Evtevel.Utils.Helpers and appends the dictionary to the
            // resolved endpoint.
            var requestUri = HttpHelper.AddQueryParam(new Uri(BaseApiUri, callUri), queryParams);
            return _restService.GetAsync<T>(requestUri, cancellationToken);
        }

        /// <summary>
        /// The api_key and the other fields travel in the form body rather than in the query
        /// string.
        /// </summary>
        private Task<T> CreatePostRequest<T>(string callUri, IDictionary<string, string> postContent, CancellationToken cancellationToken = default(CancellationToken)) where T : new()
        {
            return _restService.PostFormEncodedAsync<T>(new Uri(BaseApiUri, callUri), postContent, cancellationToken);
        }
    }
}
