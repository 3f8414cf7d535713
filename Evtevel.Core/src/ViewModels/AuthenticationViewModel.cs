/*
 * Login screen view model: when LoginCommand runs, the bound user name and password go to the
 * server service's Authenticate. The result is stored in IsAuthenticated for binding, and the view
 * model closes itself on success.
 */
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Services;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// The login screen: the user name and password are handed to the server service; the screen
    /// closes when the login succeeds.
    /// </summary>
    public class AuthenticationViewModel : MvxViewModel
    {
        private static readonly ILog Logger = LogManager.GetLogger("AuthenticationViewModel");

        private readonly IServerService _serverService;
        private string _userName;
        private string _password;
        private bool _isAuthenticated;
        private MvxCommand _loginCommand;

        public AuthenticationViewModel(IServerService serverService)
        {
            _serverService = serverService;
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        public bool IsAuthenticated
        {
            get { return _isAuthenticated; }
            private set
            {
                _isAuthenticated = value;
                RaisePropertyChanged(() => IsAuthenticated);
            }
        }

        public IMvxCommand LoginCommand
        {
            // The command is created on the first get and reused after that; because the lambda is
            // async, the command does not wait for Login to finish.
            get { return _loginCommand = _loginCommand ?? new MvxCommand(async () => await Login()); }
        }

        private async Task Login()
        {
            // ConfigureAwait(false) lets the rest of Login, including the property change
            // notification and Close, run off the UI thread.
            IsAuthenticated = await _serverService.Authenticate(UserName, Password).ConfigureAwait(false);
            Logger.Info("Login: " + IsAuthenticated, "Login");
            // On failure the screen stays open with IsAuthenticated false, so the user can edit
            // the fields and try again.
            if (IsAuthenticated)
            {
                Close(this);
            }
        }
    }
}
