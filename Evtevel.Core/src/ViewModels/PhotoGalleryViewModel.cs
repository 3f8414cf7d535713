/*
 * Shows one photo gallery. The constructor subscribes to restart messages so the view closes on
 * restart. Init loads the gallery asynchronously, wraps it in an ActiveGallery and reports an
 * OpenItem ads event. GoBackCommand and OnCloseCommand both build tracking commands tagged
 * GalleryClosed: the first closes the view, and the second runs an empty action.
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
    public class PhotoGalleryViewModel : MvxViewModel
    {
        private static readonly ILog Logger = LogManager.GetLogger("PhotoGalleryViewModel");

        private readonly IFactoryService _factoryService;
        private ActiveGallery _gallery;

        /// <summary>
        /// Held in a field so the messenger subscription stays alive as long as the view model
        /// does.
        /// </summary>
        private MvxSubscriptionToken _closeMessageToken;

        private MvxTrackingCommand _goBackCommand;

        public PhotoGalleryViewModel(IFactoryService factoryService)
        {
            _factoryService = factoryService;

            this._closeMessageToken = Mvx.Resolve<IMvxMessenger>().SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
        }

        public SynolorApplication ApplicationAttributes { get; private set; }

        private IFactoryService Services
        {
            get { return _factoryService; }
        }

        public ActiveGallery Gallery
        {
            get { return _gallery; }
            set
            {
                // Notifies even when the same gallery is assigned again.
                _gallery = value;

                RaisePropertyChanged(() => Gallery);
            }
        }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);
        }

        public async Task Init(string galleryId)
        {
            // Read once at Init, so later changes in the service are not reflected.
            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;

            var gallery = await Services.GalleryService.GetPhotoGallery(galleryId);

            // If no gallery is found, Gallery stays null and the view has nothing to bind.
            if (gallery != null)
            {
                    Gallery = new ActiveGallery(_factoryService, gallery, null);
            }

            // Runs whether or not a gallery was loaded.
            Services.AdsService.HandleEvent(AdsEvent.OpenItem, null);
        }


        public IMvxCommand GoBackCommand
        {
            get
            {
                // Gallery is read once, when this command is first built. If that happens before
                // Init finishes, the command keeps null.
                _goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.GalleryClosed,
                                                                          Gallery,
                                                                          null,
                                                                          GoBack);
                return _goBackCommand;
            }
        }

        private void GoBack()
        {
            Close(this);
        }

        public IMvxCommand OnCloseCommand { get
        {
            // A new command is built on every read, each taking Gallery as it is at that moment.
            return new MvxTrackingCommand(EventNames.GalleryClosed,
                                          this.Gallery,
                                          null,
                                          OnClose);
        } }

        /// <summary>
        /// Does nothing itself. Any effect of OnCloseCommand comes from MvxTrackingCommand.
        /// </summary>
        private void OnClose()
        {
            
        }
    }
}
