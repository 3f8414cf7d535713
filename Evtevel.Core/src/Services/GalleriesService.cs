/*
 * Keeps in-memory lists of image and video galleries, filled first from local storage and then
 * replaced by a remote feed. Init loads the stored lists, and PostInit starts a repeated
 * background task that runs CheckGalleriesUpdate. That check refetches the feed, splits it per
 * channel into galleries with numeric ids built from channel index and position, saves and swaps
 * both lists, and publishes a message carrying them. GetPhotoGallery waits for a remote load only
 * while the image list is empty, matches by title, and fills a gallery's images from storage on
 * first request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Evtevel.Core.Models;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Cirrious.MvvmCross.Plugins.Messenger;

using Evtevel.Core.Messages;
using Evtevel.Core.Dtos;
using Evtevel.Core.Converters;

using Evtevel.Plugin.Logger;

using Evtevel.Core.Utils;
using Evtevel.Utils.RestClient;
using Evtevel.Plugin.Social;
using HTMLDecoder = System.Net.WebUtility;

namespace Evtevel.Core.Services
{
	public class GalleriesService : IGalleryService
	{
        private static readonly string ClassTagName = typeof(GalleriesService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

	    private readonly IServerService _serverService;
	    private readonly IDataService _dataService;
	    private readonly IRestService _restService;
	    private readonly ISynolorService _synolorService;
	    private readonly IMvxMessenger _messenger;
	    private readonly IProfiler _profiler;
	    private readonly IAppSettings _appSettings;
	    private readonly IConnectivityService _connectivity;

		#region Constructor
		// Constructor
		public GalleriesService(IRestService restService, 
                                IServerService serverService, 
                                IDataService dataService, 
                                IMvxMessenger messenger, 
                                IProfiler profiler, 
                                IAppSettings appSettings, 
                                IConnectivityService connectivity,
                                IContentService contentService)
		{
            _contentService = contentService;
			_restService = restService;
			_serverService = serverService;
			_dataService = dataService;
			_messenger = messenger;
			_profiler = profiler;

			_appSettings = appSettings;
            _connectivity = connectivity;

			// Both lists start empty rather than null, so the Count checks in GetPhotoGallery and
			// the Init loaders work before anything is loaded.
			_imageGalleries = new List<ImageGallery>();
            _videoGalleries = new List<VideoGallery>();
		}
		#endregion

        public async Task<ImageGallery> GetPhotoGallery(string galleryId)
		{
            // The content service item supplies only the title used to find the matching gallery
            // among the loaded ones.
            var galleryItem = _contentService.GetPhotoGallery(galleryId);
			// An empty image list makes this call wait for a full remote fetch, which also
			// replaces and saves the video list.
			if (_imageGalleries.Count == 0)
			{
				var isLoaded = await LoadRemoteGalleries();
			}

			// Matching is by Info.Title, so the first gallery with that title wins, and the result
			// is null when no title matches.
			var galleryFound = _imageGalleries.FirstOrDefault(g => g.Info.Title == galleryItem.Info.Title);
            if (galleryFound != null)
            {
                // A gallery with no images gets them from local storage by its Info.Id, and they
                // stay on the gallery object for later calls.
                if (galleryFound.Images == null || galleryFound.Images.Count == 0)
                {
                    galleryFound.Images = _dataService.GetGallerySingleImages(galleryFound.Info.Id);
                }
            }

			return galleryFound;
		}

        #region IService implementation
		// Init
		public async Task<Boolean> Init()
		{
			// After a successful Init, further calls return true without reloading anything.
			if(IsInit)
				return IsInit;

			using(_profiler.Profile(Logger))   
			{
				// Init with locally stored data
				InitLocalImageGalleries();
				InitLocalVideoGalleries();
				// Returning false here leaves IsInit unset, so a later Init call tries the local
				// load again.
				if (_imageGalleries == null || _videoGalleries == null)
				{
					if (_connectivity.IsConnected == false)
					{
						// No connection, use stored data (or nothing again)
						return false;
					}
				}
			}

			IsInit = true;

			return IsInit;
		}

		// PostInit
		public void PostInit()
		{

			// The task is created only once, even if PostInit runs again; it is given
			// CheckGalleriesUpdate, the value 5*1000 and the server's articles-management
			// frequency.
			if(_galleriesManagementTask == null)
				_galleriesManagementTask = new RepeatedBackgroundTask(CheckGalleriesUpdate, 5*1000, _serverService.ArticlesManagmentFrequency);

		}

		// IsInit
		public bool IsInit { get; private set; }
		#endregion

		#region IGalleryService implementation
		// Galleries
		public IEnumerable<Gallery> Galleries
		{
			// Callers get the current list reference, and a remote load assigns a new list instead
			// of changing this one.
			get {
				return _imageGalleries;
			}
		}

        public IEnumerable<VideoGallery> VideoGalleries
        {
            get
            {
                return _videoGalleries;
            }
		}
		#endregion

		#region Loading/unloading data
		private IContentService _contentService;
		private List<ImageGallery> _imageGalleries;
        private List<VideoGallery> _videoGalleries;
		private RepeatedBackgroundTask _galleriesManagementTask;

		void InitLocalImageGalleries()
		{
			// A list that already has entries, for example from a remote load, is never
			// overwritten by stored data.
			if (_imageGalleries != null && _imageGalleries.Count > 0)
				return;

			using(_profiler.Profile(Logger))
			{
                // When storage returns null, the existing list, which starts empty, is kept.
                _imageGalleries = _dataService.GetImageGalleries() ?? _imageGalleries;
			}
		}

        void InitLocalVideoGalleries()
        {
            if (_videoGalleries != null && _videoGalleries.Count > 0)
                return;

            using(_profiler.Profile(Logger))
            {
                _videoGalleries = _dataService.GetVideoGalleries() ?? _videoGalleries;
            }
        }
		// Parse and store 
		async Task<Boolean> LoadRemoteGalleries()
		{
            using(_profiler.Profile(Logger))
			{
                GalleriesResponseDto galleriesDto = null;
                    
                var galleriesUri = _serverService.GalleriesUri;
                // With ConfigureAwait(false), the code after the await, including the list
                // assignments below, may run off the caller's context.
                var result = await _restService.GetAsyncJsonP<GalleriesResponseDto>(galleriesUri).ConfigureAwait(false);

                // A null response leaves both lists and storage untouched, yet the method still
                // returns true.
                if (result != null)
                {
                    galleriesDto = result;

					var galleries = new List<ImageGallery>();
                    var videoGalleries = new List<VideoGallery>();
                    // The channel index becomes startId, so each channel's gallery ids fall in
                    // their own block of 1000.
                    int i = 0;
                    foreach (var galleriesChannel in galleriesDto.data)
                    {

                        var extractedImageGalleries = ExtractImageGalleries(galleriesChannel, i);
                        galleries.AddRange(extractedImageGalleries);
                        var extractedVideoGalleries = ExtractVideos(galleriesChannel, i);
                        videoGalleries.AddRange(extractedVideoGalleries);

						i++;
					}

                    // Each list is saved before it replaces the in-memory one, and the new data
                    // replaces the old rather than being merged with it.
                    _dataService.SaveImageGalleries(galleries); _imageGalleries = galleries;
                    _dataService.SaveVideos(videoGalleries); _videoGalleries = videoGalleries;
				}
			}

			return true;
		}

		#endregion

        private static IEnumerable<VideoGallery> ExtractVideos(GalleriesChannelResponse galleriesDto, int startId)
        {
            // Example: channel index 2 with two video galleries already kept gives idGallery
            // 2*1000+2 = 2002, and that gallery's fifth video gets 2002*100+4 = 200204.
            var LAST_ID_CHANNEL_SIZE = 1000;
            var LAST_ID_GALLERY_SIZE = 100;
            var videoGalleries = new List<VideoGallery>();

            foreach (var item in galleriesDto.videogalleries)
            {
               
                // Counting only kept galleries means a gallery dropped for having no videos does
                // not use up an id, so the next gallery takes it.
                var idGallery = startId * LAST_ID_CHANNEL_SIZE + videoGalleries.Count;
                var videoGallery = new VideoGallery{
                    Info = new VideoGalleryInfo{
                        Id = idGallery ,
                        ChannelId = galleriesDto.channelID,
                        ChannelName = galleriesDto.channelName,
                        Title = item.title,
                        Credit = item.credit,
                        Icon = item.icon,
                        Date = item.date,
                        Update = item.update
                    },
                    Videos = new List<VideoItem>()
                };
                // Unlike the image fields, video text fields are not turned into empty strings, so
                // missing values stay null.
                foreach (var dto in item.videos)
                {
                    var idVideo = idGallery * LAST_ID_GALLERY_SIZE + videoGallery.Videos.Count;
                    var videoInfo = new VideoInfo
                    {
                        Id = idVideo.ToString(),
                        ParentId = videoGallery.Info.Id,
                        ChannelId = galleriesDto.channelID,
                        ChannelName = galleriesDto.channelName,
                        Title = HTMLDecoder.HtmlDecode(dto.title),
                        Credit = HTMLDecoder.HtmlDecode(dto.credit),
                        Description = HTMLDecoder.HtmlDecode(dto.desciption),
                        Thumbnail = dto.thumbnail,
                        VideoUrl = dto.videoUrl,
                        Width = dto.width,
                        Height = dto.height,
                        PubDate = dto.pubDate,
                        UpdateDate = dto.updateDate
                    };

                    var videoItem =  new VideoItem{Info = videoInfo };
                    videoGallery.Videos.Add(videoItem);
                }
                // Galleries with no videos are left out of the result.
                if ( videoGallery.Videos.Count > 0 )
                {
                    videoGalleries.Add(videoGallery);
                }



            }
            return videoGalleries;
            
        }

		private static IEnumerable<ImageGallery> ExtractImageGalleries(GalleriesChannelResponse galleriesDto, int startId)
		{
            var LAST_ID_CHANNEL_SIZE = 1000;
            // Example: channel index 1 with three image galleries already kept gives idGallery
            // 1003, and that gallery's eighth image gets 1003*1000+7 = 1003007.
            var LAST_ID_GALLERY_SIZE = 1000;
            var imageGalleries = new List<ImageGallery>();

			foreach ( var item in galleriesDto.galleries)
			{
                var idGallery = startId * LAST_ID_CHANNEL_SIZE + imageGalleries.Count;
                var imageGallery = new ImageGallery
                {
                    Id = idGallery.ToString(),
                    Info = new GalleryInfo
                    {
                        Id = idGallery.ToString(),
                        ChannelId = galleriesDto.channelID,
                        ChannelName = galleriesDto.channelName,
                        Title = HTMLDecoder.HtmlDecode(item.title),
                        Description = HTMLDecoder.HtmlDecode(item.description),
                        Url = item.url,
                        Author = item.author,
                        Icon = item.icon,
                        Date = item.date,
                        Update = item.update
                    },
                    Images = new List<GallerySingleImage>(),
				};
                foreach (var dto in item.images)
                {
                    var idImage = idGallery * LAST_ID_GALLERY_SIZE + imageGallery.Images.Count;
                    imageGallery.Images.Add(new GallerySingleImage
                    {
                        Id = idImage,
                        Title = HTMLDecoder.HtmlDecode(dto.title) ?? string.Empty,
                        Copyright = HTMLDecoder.HtmlDecode(dto.copyright) ?? string.Empty,
                        Credit = HTMLDecoder.HtmlDecode(dto.credit) ?? string.Empty,
                        Description = HTMLDecoder.HtmlDecode(dto.desciption) ?? string.Empty,
                        Icon = dto.smallImage ?? string.Empty,
                        Image = dto.bigImage ?? string.Empty,
                        GalleryId = imageGallery.Id ?? string.Empty
                    });
                }
                // Galleries with no images are dropped, so GetPhotoGallery only lazily loads
                // images for galleries kept this way.
                if ( imageGallery.Images.Count > 0 )
                {
                    imageGalleries.Add(imageGallery);
                }
                
            }
            return imageGalleries;
		}

        /// <summary>
        /// The background task runs this method; any exception from the fetch is logged and turned
        /// into false, so no message is sent.
        /// </summary>
        async Task<bool> CheckGalleriesUpdate()
		{
			bool res = false;

			Logger.Info("Checking update ...");
			try
			{
				res = await LoadRemoteGalleries().ConfigureAwait(false);

                // LoadRemoteGalleries returns true whenever it finishes without throwing, so a
                // message is sent after every completed fetch, even when the content has not
                // changed.
                if (res == true)
                {
                    Logger.Info("New content available ...");

                    if (_messenger != null)
                    {
                        // The message carries the current list references, which are the new lists
                        // if the fetch got a response.
                        _messenger.Publish(new GalleriesManagementMessage(this, Galleries, VideoGalleries));
                    }
                }
			}
			catch(Exception e)
			{
				Logger.Error(e, "CheckGalleriesUpdate");
				res = false;
			}
			return res;
		}
	}
}
