using Android.App;
using Android.Content.PM;
using Android.OS;
using Cirrious.MvvmCross.Droid.Views;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Logger;

namespace LorleTo.Views
{
    /// <summary>
    /// Plays the video's first link full screen. Back runs GoBackCommand, which logs VideoEnded and
    /// closes the screen.
    /// </summary>
    [Activity(Label = "Video", Theme = "@android:style/Theme.NoTitleBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class VideoView : MvxActivity
    {
        private static readonly ILog Logger = LogManager.GetLogger(nameof(VideoView));

        private Android.Widget.VideoView _videoView;

        public new VideoViewModel ViewModel
        {
            get { return (VideoViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.VideoView);
            _videoView = FindViewById<Android.Widget.VideoView>(Resource.Id.videoView);

            // Init leaves Video empty when the channel no longer holds the video; nothing is played then.
            if (ViewModel.Video == null)
            {
                Logger.Error("No video to play");
                return;
            }

            _videoView.SetVideoURI(Android.Net.Uri.Parse(ViewModel.Video.TheItem.Info.VideoUrl));
            _videoView.Start();
        }

        public override void OnBackPressed()
        {
            ViewModel.GoBackCommand.Execute();
        }
    }
}
