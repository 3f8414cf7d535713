/*
 * Data contracts for the JSON that Disqus returns when it lists posts or creates one. Every reply
 * type derives from DisqusBaseResponse for its status code and paging cursor, and adds its own
 * typed Response. A Post holds one comment with its Author and Avatar. ChildPosts is not part of
 * the contract: BuildTree fills it after all pages of a listing have been read.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
	/// <summary>
	/// Base for every Disqus reply type in this namespace; the derived classes add only the
	/// Response payload.
	/// </summary>
	[DataContract]
	public class DisqusBaseResponse
	{
		[DataMember]
		public Cursor Cursor { get; set; }

		[DataMember]
		public int Code { get; set; }
	}

	/// <summary>
	/// DisqusGetComments keeps requesting pages while HasNext is true and sends Next back as the
	/// cursor parameter for the following page.
	/// </summary>
	[DataContract]
	public class Cursor
	{
		[DataMember]
		public string Prev { get; set; }

		[DataMember]
		public bool HasNext { get; set; }

		[DataMember]
		public string Next { get; set; }

		[DataMember]
		public bool HasPrev { get; set; }

		/// <summary>
		/// Typed as object, so it holds whatever JSON value is present without a fixed numeric
		/// type.
		/// </summary>
		[DataMember]
		public object Total { get; set; }

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public bool More { get; set; }
	}

	[DataContract]
	public class DisqusGetPostsResponse : DisqusBaseResponse
	{
		[DataMember]
		public List<Post> Response { get; set; }
	}

	[DataContract]
	public class Post
	{
		/// <summary>
		/// ID of the post this one replies to; BuildTree groups on it and treats null or empty as a
		/// top-level comment.
		/// </summary>
		[DataMember]
		public string Parent { get; set; }

		[DataMember]
		public bool IsHighlighted { get; set; }

		[DataMember]
		public string Thread { get; set; }

		[DataMember]
		public string Forum { get; set; }

		[DataMember]
		public Author Author { get; set; }

		[DataMember]
		public List<object> Media { get; set; }

		[DataMember]
		public bool IsDeleted { get; set; }

		[DataMember]
		public bool IsFlagged { get; set; }

		[DataMember]
		public int Dislikes { get; set; }

		/// <summary>
		/// Newtonsoft matches names case-insensitively but not across an underscore, so this maps
		/// the raw_message key onto RawMessage.
		/// </summary>
		[JsonProperty("raw_message")]
		[DataMember]
		public string RawMessage { get; set; }

		[DataMember]
		public bool IsApproved { get; set; }

		[DataMember]
		public bool IsSpam { get; set; }

		[DataMember]
		public int NumReports { get; set; }

		[DataMember]
		public int Likes { get; set; }

		[DataMember]
		public bool IsEdited { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public string CreatedAt { get; set; }

		[DataMember]
		public int Points { get; set; }

        /// <summary>
        /// Has no DataMember, so DataContract-aware serializers skip it; AddChildren sets it to the
        /// replies, or to an empty list for a post with none.
        /// </summary>
        public List<Post> ChildPosts { get; set; }
	}

	/// <summary>
	/// A created post has the same fields as a listed one, plus Url and UserScore.
	/// </summary>
	[DataContract]
	public class NewPostResponseData : Post
	{
		[DataMember]
		public string Url { get; set; }

		[DataMember]
		public int UserScore { get; set; }
	}

    [DataContract]
    public class DisqusNewPostResponse : DisqusBaseResponse
    {
        [DataMember]
        public NewPostResponseData Response { get; set; }
    }

    [DataContract]
	public class Author
	{
		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string About { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Url { get; set; }

		[DataMember]
		public string JoinedAt { get; set; }

		[DataMember]
		public double Rep { get; set; }

		[DataMember]
		public string ProfileUrl { get; set; }

		[DataMember]
		public string EmailHash { get; set; }

		[DataMember]
		public double Reputation { get; set; }

		[DataMember]
		public string Location { get; set; }

		[DataMember]
		public bool IsPrivate { get; set; }

		[DataMember]
		public bool IsPrimary { get; set; }

		[DataMember]
		public bool IsAnonymous { get; set; }

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public Avatar Avatar { get; set; }
	}

	/// <summary>
	/// Small and Large have the same shape; Avatar keeps one of each alongside its own Permalink
	/// and Cache.
	/// </summary>
	[DataContract]
	public class Small
	{
		[DataMember]
		public string Permalink { get; set; }

		[DataMember]
		public string Cache { get; set; }
	}

	[DataContract]
	public class Large
	{
		[DataMember]
		public string Permalink { get; set; }

		[DataMember]
		public string Cache { get; set; }
	}

	[DataContract]
	public class Avatar
	{
        public Avatar()
        {
        }

		[DataMember]
        public Small Small { get; set; }

		[DataMember]
        public bool IsCustom { get; set; }

		[DataMember]
        public string Permalink { get; set; }

		[DataMember]
        public string Cache { get; set; }

		[DataMember]
        public Large Large { get; set; }
	}
}
