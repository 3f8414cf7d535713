// Stand-in for the Facebook SDK 3.x (Xamarin.Facebook): plain stand-in, no Facebook login here; a session never opens ("not logged in").
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook.Widget;

namespace Xamarin.Facebook
{
    public class FacebookException : Java.Lang.RuntimeException
    {
        public FacebookException(string message)
            : base(message)
        {
        }
    }

    public class FacebookOperationCanceledException : FacebookException
    {
        public FacebookOperationCanceledException(string message)
            : base(message)
        {
        }
    }

    public class FacebookAuthorizationException : FacebookException
    {
        public FacebookAuthorizationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Session states (a Java enum): one shared instance per state, compared by identity.
    /// </summary>
    public sealed class SessionState : Java.Lang.Object
    {
        public static readonly SessionState Created = new SessionState("CREATED", false);
        public static readonly SessionState Opening = new SessionState("OPENING", false);
        public static readonly SessionState Opened = new SessionState("OPENED", true);
        public static readonly SessionState OpenedTokenUpdated = new SessionState("OPENED_TOKEN_UPDATED", true);
        public static readonly SessionState ClosedLoginFailed = new SessionState("CLOSED_LOGIN_FAILED", false);
        public static readonly SessionState Closed = new SessionState("CLOSED", false);

        readonly string _name;
        readonly bool _isOpened;

        SessionState(string name, bool isOpened)
        {
            _name = name;
            _isOpened = isOpened;
        }

        internal bool IsOpened
        {
            get { return _isOpened; }
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public sealed class HttpMethod : Java.Lang.Object
    {
        public static readonly HttpMethod Post = new HttpMethod("POST");

        readonly string _name;

        HttpMethod(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// A Facebook session. Opening one needs the Facebook login, which is not here: the login is
    /// reported as cancelled and the session ends closed, with no permissions granted.
    /// </summary>
    public class Session : Java.Lang.Object
    {
        static Session _activeSession;

        readonly List<string> _permissions = new List<string>();
        SessionState _state = SessionState.Created;
        IStatusCallback _callback;

        Session(Context context)
        {
        }

        public static Session ActiveSession
        {
            get { return _activeSession; }
            set { _activeSession = value; }
        }

        public bool IsOpened
        {
            get { return _state.IsOpened; }
        }

        public bool IsPermissionGranted(string permission)
        {
            return IsOpened && _permissions.Contains(permission);
        }

        /// <summary>
        /// Makes a new active session and tries to log in; with no Facebook login on this host the
        /// callback hears, on the main loop, that the login was cancelled (ClosedLoginFailed).
        /// </summary>
        public static Session OpenActiveSession(Activity activity, bool allowLoginUI, IStatusCallback callback)
        {
            var session = new Session(activity);
            session._callback = callback;
            ActiveSession = session;
            session.FailLogin("No Facebook login on this device.");
            return session;
        }

        /// <summary>
        /// Asking for more permissions needs an open session and the login screen; neither is here,
        /// so the request is cancelled.
        /// </summary>
        public void RequestNewPublishPermissions(NewPermissionsRequest newPermissionsRequest)
        {
            if (!IsOpened)
            {
                throw new Java.Lang.IllegalStateException("Session: an attempt was made to request new permissions for a session that is not currently open.");
            }
            FailLogin("No Facebook login on this device.");
        }

        void FailLogin(string reason)
        {
            _state = SessionState.ClosedLoginFailed;
            var callback = _callback;
            if (callback == null)
            {
                return;
            }
            new Handler(Looper.MainLooper).Post(() => callback.Call(this, _state, new FacebookOperationCanceledException(reason)));
        }

        public interface IStatusCallback : IJavaObject
        {
            void Call(Session session, SessionState state, Java.Lang.Exception exception);
        }

        public sealed class NewPermissionsRequest : Java.Lang.Object
        {
            readonly IList<string> _permissions;

            public NewPermissionsRequest(Activity activity, IList<string> permissions)
            {
                _permissions = permissions;
            }
        }
    }

    public sealed class FacebookRequestError : Java.Lang.Object
    {
        readonly int _errorCode;
        readonly string _errorMessage;

        internal FacebookRequestError(int errorCode, string errorType, string errorMessage)
        {
            _errorCode = errorCode;
            _errorMessage = errorMessage;
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        public override string ToString()
        {
            return "{HttpStatus: -1, errorCode: " + _errorCode + ", errorMessage: " + _errorMessage + "}";
        }
    }

    public class Response : Java.Lang.Object
    {
        readonly FacebookRequestError _error;

        internal Response(FacebookRequestError error)
        {
            _error = error;
        }

        public FacebookRequestError Error
        {
            get { return _error; }
        }
    }

    /// <summary>
    /// A Graph API request. Without an open session (there never is one here) it completes with an
    /// error, as the SDK does; the Graph API itself is not reached.
    /// </summary>
    public class Request : Java.Lang.Object
    {
        readonly Session _session;
        readonly string _graphPath;
        readonly ICallback _callback;

        public Request(Session session, string graphPath, Bundle parameters, HttpMethod httpMethod, ICallback callback)
        {
            _session = session;
            _graphPath = graphPath;
            _callback = callback;
        }

        public void ExecuteAsync()
        {
            var callback = _callback;
            if (callback == null)
            {
                return;
            }
            var error = new FacebookRequestError(-1, "FacebookException",
                "Request " + _graphPath + ": no open session, Facebook is not logged in on this device.");
            new Handler(Looper.MainLooper).Post(() => callback.OnCompleted(new Response(error)));
        }

        public interface ICallback : IJavaObject
        {
            void OnCompleted(Response response);
        }
    }

    /// <summary>
    /// Forwards activity lifecycle calls to the session; with no login there is nothing to resume
    /// or deliver, so each call does nothing.
    /// </summary>
    public class UiLifecycleHelper : Java.Lang.Object
    {
        readonly Session.IStatusCallback _callback;

        public UiLifecycleHelper(Activity activity, Session.IStatusCallback callback)
        {
            _callback = callback;
        }

        public void OnCreate(Bundle savedInstanceState)
        {
        }

        public void OnResume()
        {
        }

        public void OnPause()
        {
        }

        public void OnDestroy()
        {
        }

        public void OnSaveInstanceState(Bundle outState)
        {
        }

        public void OnActivityResult(int requestCode, int resultCode, Intent data, FacebookDialog.ICallback facebookDialogCallback)
        {
        }

        public void TrackPendingDialogCall(FacebookDialog.PendingCall pendingCall)
        {
        }
    }
}
