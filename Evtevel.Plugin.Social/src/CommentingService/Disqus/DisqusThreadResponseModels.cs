/*
 * Data contracts for the forums/listThreads.json reply that DisqusThreadLookupByLink returns;
 * Response lists the matching threads, each with its counters, link and state flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
    [DataContract]
    public class DisqusThreadLookupResponse : DisqusBaseResponse
    {
        [DataMember]
        public List<DisqusThread> Response { get; set; }
    }

    [DataContract]
    public class DisqusThread
    {
        [DataMember]
        public string Feed { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string Forum { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int UserScore { get; set; }

        [DataMember]
        public List<string> Identifiers { get; set; }

        [DataMember]
        public int Dislikes { get; set; }

        [DataMember]
        public string CreatedAt { get; set; }

        [DataMember]
        public string Slug { get; set; }

        [DataMember]
        public bool IsClosed { get; set; }

        /// <summary>
        /// A count of posts in the thread, not the posts themselves.
        /// </summary>
        [DataMember]
        public int Posts { get; set; }

        [DataMember]
        public bool UserSubscription { get; set; }

        [DataMember]
        public string Link { get; set; }

        [DataMember]
        public int Likes { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }
    }
}
