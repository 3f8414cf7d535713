/*
 * Declares gallery access: image and video galleries as read-only sequences, plus one image
 * gallery fetched asynchronously by its id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	public interface IGalleryService : IService
	{
		IEnumerable<Gallery> Galleries { get; }
		IEnumerable<VideoGallery> VideoGalleries { get; }
		Task<ImageGallery> GetPhotoGallery (string galleryId);
	}
}
