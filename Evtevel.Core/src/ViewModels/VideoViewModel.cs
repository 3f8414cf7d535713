/*
 * ActiveVideo ties a VideoItem to a click action tagged GalleryVideoClicked. VideoViewModel shows
 * one video. Its constructor subscribes to restart messages through the factory's messenger. Init
 * looks the item up synchronously, wraps it in an ActiveVideo and reports an OpenItem ads event.
 * GoBackCommand and OnCloseCommand build tracking commands tagged VideoEnded: the first closes the
 * view, and the second runs an empty action.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Synolor.Core.Templates;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Plugin.Logger;
using Evtevel.Core.Events;

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// Both constructors pass GalleryVideoClicked as the event name. The second also takes a
    /// predicate that controls whether the click may run.
    /// </summary>
    public class ActiveVideo : ActiveTemplateItem<Models.VideoItem>
    {
        public ActiveVideo(Models.VideoItem a, Action<Models.VideoItem> realActionOnClick)
            : base(a, realActionOnClick, EventNames.GalleryVideoClicked)
        {
        }

        public ActiveVideo(Models.VideoItem a, Action<Models.VideoItem> realActionOnClick, Func<bool> canExecuteClick)
            : base(a, realActionOnClick, canExecuteClick, EventNames.GalleryVideoClicked)
        {
        }
    }

    public class VideoViewModel : MvxViewModel
    {
        private static readonly ILog Logger = LogManager.GetLogger("VideoViewModel");

        private readonly IFactoryService _factoryService;
        private ActiveVideo _video;

        /// <summary>
        /// Held in a field so the restart subscription stays alive with the view model.
        /// </summary>
        private MvxSubscriptionToken _closeMessageToken;

        private MvxTrackingCommand _goBackCommand;

        public VideoViewModel(IFactoryService factoryService)
        {
            _factoryService = factoryService;

            this._closeMessageToken = factoryService.Messenger.SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
        }

        public SynolorApplication ApplicationAttributes { get; private set; }

        private IFactoryService Services
        {
            get { return _factoryService; }
        }

        public ActiveVideo Video
        {
            get { return _video; }
            set
            {
                // Notifies even when the same video is assigned again.
                _video = value;

                RaisePropertyChanged(() => Video);
            }
        }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);
        }

        /// <summary>
        /// Contains no await, so it completes synchronously before returning its task.
        /// </summary>
        public async Task Init(string videoId)
        {
            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;

            var item = Services.ContentService.GetVideoItem(videoId);

            if (item != null)
            {
                    // Assigned to the field, not the Video property, so no PropertyChanged is
                    // raised. The click action is null. A missing item leaves Video null.
                    _video = new ActiveVideo(item, null);
            }

            // Runs whether or not the video was found.
            Services.AdsService.HandleEvent(AdsEvent.OpenItem, null);
        }

        public IMvxCommand GoBackCommand
        {
            get
            {
                // Video is read once, when this command is first built. A read before Init has run
                // leaves the command holding null.
                _goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.VideoEnded,
                                                                          Video,
                                                                          null,
                                                                          GoBack);
                return _goBackCommand;
            }
        }

        private void GoBack()
        {
            Close(this);
        }

        public IMvxCommand OnCloseCommand { get {
            // A new command is built on every read, using Video as it is at that moment.
            return new MvxTrackingCommand(EventNames.VideoEnded,
                                          Video,
                                          null,
                                          OnClose);
            }
        }

        /// <summary>
        /// Does nothing itself. Any effect of OnCloseCommand comes from MvxTrackingCommand.
        /// </summary>
        private void OnClose()
        {
            
        }
    }
}
