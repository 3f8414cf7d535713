/*
 * Shares a status update or likes a URL on Facebook, and reports each outcome to an
 * IFacebookActionListener. UpdateStatus and Like store one pending action with its data, then open
 * the active session. Session changes come back through StatusCallbackImpl to
 * OnSessionStateChange, which runs the pending action once the session is opened. If publish
 * permission is missing, it is requested first, and the later state change retries the action. The
 * hosting activity must forward its lifecycle calls and OnActivityResult, so the UiLifecycleHelper
 * keeps the session alive and native share dialog results reach ShareDialogOnCompleteListener.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Lang;
using Xamarin.Facebook;
using Xamarin.Facebook.Widget;
using Exception = Java.Lang.Exception;

namespace LorleTo.Social
{
    public class ManagerFacebook : IDisposable
    {
        /// <summary>
        /// Permission set asked for whenever an action needs publish rights; HasPublishPermission
        /// checks this same permission name for likes.
        /// </summary>
        private static readonly string[] PublishPermissions = {"publish_actions"};
        private readonly Activity _activity;
        private readonly IFacebookActionListener _facebookActionListener;
        private readonly StatusCallbackImpl _statusCallback;
        /// <summary>
        /// Only one action is held at a time: a second UpdateStatus or Like call before the session
        /// opens replaces the first, including its data.
        /// </summary>
        private PendingAction _pendingAction;
        private UpdateStatusParams _updateStatusParams;
        private string _likeUrl;
        private UiLifecycleHelper _uiLifecycleHelper;
        private readonly FeedDialogOnCompleteListener _feedDialogOnCompleteListener;
        private readonly ShareDialogOnCompleteListener _shareDialogOnCompleteListener;

        public ManagerFacebook(Activity activity, IFacebookActionListener facebookActionListener)
        {
            _activity = activity;
            _facebookActionListener = facebookActionListener;
            // The same callback instance goes to the lifecycle helper and to every
            // OpenActiveSession call, so all session changes end up in OnSessionStateChange.
            _statusCallback = new StatusCallbackImpl(OnSessionStateChange);
            _uiLifecycleHelper = new UiLifecycleHelper(activity, _statusCallback);
            _feedDialogOnCompleteListener = new FeedDialogOnCompleteListener(_facebookActionListener);
            _shareDialogOnCompleteListener = new ShareDialogOnCompleteListener(_facebookActionListener);
        }

        /// <summary>
        /// Stores the post data, then opens or reuses the session with login UI allowed; posting
        /// happens later in the session callback, not in this call.
        /// </summary>
        public void UpdateStatus(UpdateStatusParams updateStatusParams)
        {
            _pendingAction = PendingAction.PostStatusUpdate;
            _updateStatusParams = updateStatusParams;
            Session.OpenActiveSession(_activity, true, _statusCallback);
        }

        /// <summary>
        /// Like UpdateStatus, this only records the request; the POST to the Graph API is sent
        /// after the session reports Opened or OpenedTokenUpdated.
        /// </summary>
        public void Like(string likeUrl)
        {
            _pendingAction = PendingAction.Like;
            _likeUrl = likeUrl;
            Session.OpenActiveSession(_activity, true, _statusCallback);
        }

        public void OnCreate(Bundle savedInstanceState)
        {
            _uiLifecycleHelper.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Must be forwarded from the activity, or native share dialog results and login results
        /// never reach the SDK or ShareDialogOnCompleteListener.
        /// </summary>
        public void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            _uiLifecycleHelper.OnActivityResult(requestCode, resultCode, data, _shareDialogOnCompleteListener);
        }

        public void OnResume()
        {
            _uiLifecycleHelper.OnResume();
        }

        public void OnSaveInstanceState(Bundle outState)
        {
            _uiLifecycleHelper.OnSaveInstanceState(outState);
        }

        public void OnPause()
        {
            _uiLifecycleHelper.OnPause();
        }

        public void OnDestroy()
        {
            _uiLifecycleHelper.OnDestroy();
        }

        /// <summary>
        /// Runs from the session callback. With permission it dispatches the action. Otherwise it
        /// asks for publish permissions and leaves the action pending, so the token update that
        /// follows a grant calls back here again.
        /// </summary>
        private void PerformPendingAction()
        {
            Session session = Session.ActiveSession;

            if (session != null)
            {
                if (HasPublishPermission(_pendingAction))
                {
                    HandlePendingAction();
                }
                else
                {
                    try
                    {
                        session.RequestNewPublishPermissions(new Session.NewPermissionsRequest(_activity, PublishPermissions));
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The pending action is cleared before dispatch so that session changes raised while the
        /// action runs do not repeat it; PostStatusUpdate sets it again when it still has to wait.
        /// </summary>
        private void HandlePendingAction()
        {
            var actionToHandle = _pendingAction;
            _pendingAction = PendingAction.None;

            switch (actionToHandle)
            {
                case PendingAction.PostPhoto:
                    break;
                case PendingAction.PostStatusUpdate:
                    PostStatusUpdate();
                    break;
                case PendingAction.Like:
                    LikeUrl();
                    break;
            }
        }

        /// <summary>
        /// Each guard returns silently, so a like that cannot be sent produces no listener call.
        /// </summary>
        private void LikeUrl()
        {
            if (string.IsNullOrEmpty(_likeUrl)) return;
            if (Session.ActiveSession == null) return;
            if (!HasPublishPermission(_pendingAction)) return;
            if (!Session.ActiveSession.IsOpened) return;

            var postParams = new Bundle();
            postParams.PutString("object", System.Uri.EscapeUriString(_likeUrl));

            // The result arrives asynchronously in RequestCallback, which turns Graph errors into
            // Like failure codes.
            var request = new Request(Session.ActiveSession,
                "/me/og.likes",
                postParams,
                HttpMethod.Post,
                new RequestCallback(ActionType.Like, _facebookActionListener));

            request.ExecuteAsync();
        }

        /// <summary>
        /// Uses the native Share dialog when the installed Facebook app supports it, else a web
        /// feed dialog. The stored params are cleared only after one of them is shown with an
        /// opened session.
        /// </summary>
        private void PostStatusUpdate()
        {
            if (_updateStatusParams == null) return;

            if (Session.ActiveSession != null)
            {
                if (HasPublishPermission(_pendingAction))
                {
                    var session = Session.ActiveSession;
                    if (session.IsOpened)
                    {
                        // The native dialog runs as a separate activity, so the pending call is
                        // tracked by the lifecycle helper and its result comes back via
                        // OnActivityResult.
                        if (FacebookDialog.CanPresentShareDialog(Application.Context, FacebookDialog.ShareDialogFeature.ShareDialog))
                        {
                            var pendingCall = new FacebookDialog.ShareDialogBuilder(_activity)
                                .SetName(_updateStatusParams.Name)
                                .SetCaption(_updateStatusParams.Caption)
                                .SetDescription(_updateStatusParams.Description)
                                .SetLink(_updateStatusParams.Link)
                                .SetPicture(_updateStatusParams.UrlPicture)
                                .Build();

                            _uiLifecycleHelper.TrackPendingDialogCall(pendingCall.Present());
                        }
                        else
                        {
                            PublishFeedDialog(_updateStatusParams.Name,
                                _updateStatusParams.Caption,
                                _updateStatusParams.Description,
                                _updateStatusParams.Link,
                                _updateStatusParams.UrlPicture);
                        }

                        _updateStatusParams = null;
                    }
                }
                else
                {
                    _pendingAction = PendingAction.PostStatusUpdate;
                    Session.ActiveSession.RequestNewPublishPermissions(new Session.NewPermissionsRequest(_activity, PublishPermissions));
                }
            }
            else
            {
                // With no active session the action stays pending, so the next session state
                // change retries the post.
                _pendingAction = PendingAction.PostStatusUpdate;
            }
        }

        /// <summary>
        /// Only Like checks granted permissions against the active session; every other value,
        /// including None, is treated as already permitted.
        /// </summary>
        private static bool HasPublishPermission(PendingAction action)
        {
            switch (action)
            {
                case PendingAction.None:
                case PendingAction.PostPhoto:
                case PendingAction.PostStatusUpdate:
                    return true;
                case PendingAction.Like:
                    Session session = Session.ActiveSession;
                    return session != null && session.IsPermissionGranted("publish_actions");
                default:
                    return true;
            }
        }

        /// <summary>
        /// Nothing happens unless an action is pending. An authorization failure shows an alert and
        /// drops the action. A cancellation leaves it pending. Any other change with the session
        /// opened or its token updated runs it.
        /// </summary>
        void OnSessionStateChange(Session session, SessionState state, Exception exception)
        {
            if (_pendingAction == PendingAction.None) return;
            if (exception is FacebookAuthorizationException)
            {
                new AlertDialog.Builder((Context)_activity)
                    .SetTitle("Canceled")
                    .SetMessage("You need publish permission, please check your facebook account permissions.")
                    .SetPositiveButton("ok", (sender, e) => {})
                    .Show();

                _pendingAction = PendingAction.None;
            }
            else if (exception is FacebookOperationCanceledException)
            {
                //ignore publish canceled exception
            }
            else
            {
                if (state == SessionState.OpenedTokenUpdated || state == SessionState.Opened)
                {
                    PerformPendingAction();
                }
            }
        }

        /// <summary>
        /// Web fallback: the same five values are passed as feed parameters, and the result goes to
        /// FeedDialogOnCompleteListener.
        /// </summary>
        private void PublishFeedDialog(string name, string caption, string description, string link, string urlPicture)
        {
            var postParams = new Bundle();
            postParams.PutString("name", name);
            postParams.PutString("caption", caption);
            postParams.PutString("description", description);
            postParams.PutString("link", link);
            postParams.PutString("picture", urlPicture);

            Session session = Session.ActiveSession;
            WebDialog feedDialog = new WebDialog.FeedDialogBuilder(_activity, session, postParams).Build();
            feedDialog.OnCompleteListener = _feedDialogOnCompleteListener;
            feedDialog.Show();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// After this the helper is null, so the lifecycle forwarding methods must not be called
        /// again on this instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _uiLifecycleHelper.Dispose();
                _uiLifecycleHelper = null;
            }
        }
    }

    /// <summary>
    /// Adapts the SDK's Java status callback to a .NET delegate; deriving from Java.Lang.Object
    /// lets the SDK hold and call it.
    /// </summary>
    public class StatusCallbackImpl : Java.Lang.Object, Session.IStatusCallback
    {
        private readonly Action<Session, SessionState, Exception> _onSessionStateChange;

        public StatusCallbackImpl(Action<Session, SessionState, Exception> onSessionStateChange)
        {
            _onSessionStateChange = onSessionStateChange;
        }

        public void Call(Session session, SessionState state, Exception exception)
        {
            _onSessionStateChange(session, state, exception);
        }
    }

    /// <summary>
    /// Turns web feed dialog results into listener calls. A result without a post_id counts as a
    /// user cancel, not a success.
    /// </summary>
    public class FeedDialogOnCompleteListener : Java.Lang.Object, WebDialog.IOnCompleteListener
    {
        private readonly IFacebookActionListener _facebookActionListener;

        public FeedDialogOnCompleteListener(IFacebookActionListener facebookActionListener)
        {
            _facebookActionListener = facebookActionListener;
        }

        public void OnComplete(Bundle values, FacebookException error)
        {
            if (error == null)
            {
                // When the story is posted, report the success.
                string postId = values.GetString("post_id");
                if (postId != null)
                {
                    _facebookActionListener.OnFacebookActionSuccess(new FacebookActionEventArgs
                    {
                        ActionType = ActionType.Share
                    });
                }
                else
                {
                    // User clicked the Cancel button
                    _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.ShareCanceledByUser, string.Empty);
                }
            }
            else if (error is FacebookOperationCanceledException)
            {
                // User clicked the "x" button
                _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.ShareCanceledByUser, string.Empty);
            }
            else
            {
                // Generic, ex: network error
                _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.ShareGeneralError, error.Message);
            }
        }
    }

    /// <summary>
    /// Handles native Share dialog results from OnActivityResult. A missing POST_ID extra is
    /// reported as a cancel, and OnError passes on the exception message as a general share error.
    /// </summary>
    public class ShareDialogOnCompleteListener : Java.Lang.Object, FacebookDialog.ICallback
    {
        private readonly IFacebookActionListener _facebookActionListener;

        public ShareDialogOnCompleteListener(IFacebookActionListener facebookActionListener)
        {
            _facebookActionListener = facebookActionListener;
        }

        public void OnComplete(FacebookDialog.PendingCall p0, Bundle p1)
        {
            var postId = p1.GetString("com.facebook.platform.extra.POST_ID");
            if (postId != null)
            {
                _facebookActionListener.OnFacebookActionSuccess(new FacebookActionEventArgs
                {
                    ActionType = ActionType.Share
                });
            }
            else
            {
                // User clicked the Cancel button
                _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.ShareCanceledByUser, string.Empty);
            }
        }

        public void OnError(FacebookDialog.PendingCall p0, Exception p1, Bundle p2)
        {
            _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.ShareGeneralError, p1.Message);
        }
    }

    /// <summary>
    /// Reports Graph request results with the action type given at construction. Error codes are
    /// mapped for Like requests only.
    /// </summary>
    public class RequestCallback : Java.Lang.Object, Xamarin.Facebook.Request.ICallback
    {
        private readonly ActionType _actionType;
        private readonly IFacebookActionListener _facebookActionListener;

        public RequestCallback(ActionType actionType, IFacebookActionListener facebookActionListener)
        {
            _actionType = actionType;
            _facebookActionListener = facebookActionListener;
        }

        public void OnCompleted(Response p0)
        {
            if (p0.Error == null)
            {
                _facebookActionListener.OnFacebookActionSuccess(new FacebookActionEventArgs
                {
                    ActionType = _actionType
                });
            }
            else
            {
                switch (_actionType)
                {
                    case ActionType.Like:
                        // This one error code is reported as UserAlreadyLiked; any other error on
                        // a like becomes LikeGeneralError, and neither passes on a message.
                        if (p0.Error.ErrorCode.Equals(3501))
                        {
                            _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.UserAlreadyLiked, string.Empty);
                        }
                        else
                        {
                            _facebookActionListener.OnFacebookActionFailure(ActionErrorCodes.LikeGeneralError, string.Empty);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Immutable set of share fields, handed unchanged to either the native Share dialog or the web
    /// feed dialog; any field may be null.
    /// </summary>
    public class UpdateStatusParams
    {
        private readonly string _caption;
        private readonly string _description;
        private readonly string _link;
        private readonly string _urlPicture;
        private readonly string _name;

        public UpdateStatusParams(string name, string caption, string description, string link, string urlPicture)
        {
            _name = name;
            _caption = caption;
            _description = description;
            _link = link;
            _urlPicture = urlPicture;
        }

        public string Name
        {
            get { return _name; }
        }

        public string Caption
        {
            get { return _caption; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Link
        {
            get { return _link; }
        }

        public string UrlPicture
        {
            get { return _urlPicture; }
        }
    }
}
