namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
    /// <summary>
    /// A vote on a Disqus post, sent as its number.
    /// </summary>
    public enum Vote
    {
        Down = -1,
        Up = 1
    }
}
