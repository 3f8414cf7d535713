/*
 * Event argument types for Facebook actions; the subclass adds a URL for likes.
 */
namespace LorleTo.Social
{
	public class FacebookActionEventArgs
	{
		public ActionType ActionType { get; set; }

	}

	public class FacebookLikeActionEventArgs : FacebookActionEventArgs
	{
		public string Url { get; set; }
	}
}
