/*
 * Data contracts for the Disqus replies to voting on a comment and to removing one; both reply
 * types extend DisqusBaseResponse, so they also carry its Code and Cursor fields.
 */
using System.Runtime.Serialization;

namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
    [DataContract]
    public class CommentVoteResponseData
    {
        [DataMember]
        public int DislikesDelta { get; set; }

        [DataMember]
        public int LikesDelta { get; set; }

        [DataMember]
        public int Delta { get; set; }

        /// <summary>
        /// Reuses the same Post contract that comment listings return, so its ChildPosts stays
        /// unset here.
        /// </summary>
        [DataMember]
        public Post Post { get; set; }

        [DataMember]
        public string ID { get; set; }
    }

    [DataContract]
    public class DisqusCommentVoteResponse : DisqusBaseResponse
    {
        [DataMember]
        public CommentVoteResponseData Response { get; set; }
    }

    [DataContract]
    public class DisqusRemoveCommentResponse : DisqusBaseResponse
    {
        [DataMember]
        public string ID { get; set; }
    }
}
