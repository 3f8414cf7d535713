// Stand-in for Chance.MvvmCross.Plugins.UserInteraction: IUserInteraction that records dialogs and answers them at once.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Chance.MvvmCross.Plugins.UserInteraction
{
    public interface IUserInteraction
    {
        void Confirm(string message, Action okClicked, string title = null, string okButton = "OK", string cancelButton = "Cancel");
        void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel");
        Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel");
        void Alert(string message, Action done = null, string title = "", string okButton = "OK");
        Task AlertAsync(string message, string title = "", string okButton = "OK");
    }

    public class UserInteractionRecord
    {
        public string Kind { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }
        public string OkButton { get; set; }
        public string CancelButton { get; set; }
        public DateTime ShownUtc { get; set; }
    }

    /// <summary>
    /// No dialogs here: each alert/confirm is recorded (LastRecord, Records, Shown event), an alert
    /// is dismissed at once (done is called) and a confirm is answered with ConfirmAnswer.
    /// </summary>
    public class RecordingUserInteraction : IUserInteraction
    {
        private readonly List<UserInteractionRecord> _records = new List<UserInteractionRecord>();

        public RecordingUserInteraction()
        {
            ConfirmAnswer = true;
        }

        public bool ConfirmAnswer { get; set; }

        public event EventHandler<UserInteractionRecord> Shown;

        public UserInteractionRecord LastRecord
        {
            get
            {
                lock (_records)
                {
                    return _records.Count == 0 ? null : _records[_records.Count - 1];
                }
            }
        }

        public IList<UserInteractionRecord> Records
        {
            get
            {
                lock (_records)
                {
                    return _records.ToArray();
                }
            }
        }

        public void Confirm(string message, Action okClicked, string title = null, string okButton = "OK", string cancelButton = "Cancel")
        {
            Confirm(message, ok =>
            {
                if (ok && okClicked != null)
                {
                    okClicked();
                }
            }, title, okButton, cancelButton);
        }

        /// <summary>
        /// Answers at once with ConfirmAnswer, which is true unless a caller sets it, and shows
        /// nothing. The real plugin opens an Android dialog and calls back only after the user taps
        /// a button. So here, code placed after a Confirm call runs after the answer has already
        /// been handled.
        /// </summary>
        public void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel")
        {
            Record("Confirm", message, title, okButton, cancelButton);
            if (answer != null)
            {
                answer(ConfirmAnswer);
            }
        }

        public Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel")
        {
            Record("Confirm", message, title, okButton, cancelButton);
            return Task.FromResult(ConfirmAnswer);
        }

        /// <summary>
        /// done runs before Alert returns, whereas the real plugin calls it only after the dialog's
        /// OK button is tapped.
        /// </summary>
        public void Alert(string message, Action done = null, string title = "", string okButton = "OK")
        {
            Record("Alert", message, title, okButton, null);
            if (done != null)
            {
                done();
            }
        }

        public Task AlertAsync(string message, string title = "", string okButton = "OK")
        {
            Record("Alert", message, title, okButton, null);
            return Task.CompletedTask;
        }

        private void Record(string kind, string message, string title, string okButton, string cancelButton)
        {
            var record = new UserInteractionRecord
            {
                Kind = kind,
                Message = message,
                Title = title,
                OkButton = okButton,
                CancelButton = cancelButton,
                ShownUtc = DateTime.UtcNow
            };
            lock (_records)
            {
                _records.Add(record);
            }

            Mvx.Trace("UserInteraction {0}: {1} {2}", kind, title, message);
            var handler = Shown;
            if (handler != null)
            {
                handler(this, record);
            }
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IUserInteraction>(() => new RecordingUserInteraction());
        }
    }
}

namespace Chance.MvvmCross.Plugins.UserInteraction.Droid
{
    /// <summary>
    /// Designer resource ids of the Android library (written by the app's Resource.UpdateIdValues).
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 0;
        }
    }
}
