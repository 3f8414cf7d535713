/*
 * Declares the Facebook share and like action kinds, numbered error codes, a listener for results,
 * and internal pending-action states.
 */
namespace LorleTo.Social
{
	/// <summary>
	/// Codes group by tens: the 10s are share errors, the 20s are like errors, and 0 is any other
	/// error.
	/// </summary>
	public enum ActionErrorCodes
	{
		Other = 0,
		ShareGeneralError = 10,
		ShareCanceledByUser = 11,
		LikeGeneralError = 20,
		LikeCanceledByUser = 21,
		UserAlreadyLiked = 22
	}

	public enum ActionType
	{
		Share,
		Like
	}

	public interface IFacebookActionListener
	{
		void OnFacebookActionSuccess (FacebookActionEventArgs eventArgs);

		void OnFacebookActionFailure (ActionErrorCodes errorCode, string message = "");
	}

	internal enum PendingAction {
		None,
		PostPhoto,
		PostStatusUpdate,
		Like
	}
}
