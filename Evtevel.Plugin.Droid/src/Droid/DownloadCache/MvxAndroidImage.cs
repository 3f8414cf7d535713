using Android.Graphics;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace Evtevel.Plugin.Droid.DownloadCache
{
    /// <summary>
    /// Image which wraps Bitmaps bytes and where downloaded.
    /// Size of image in memory means that how much memory takes this image,
    /// which means in our case number of bytes.
    /// Because don't want to deal with Bitmaps.
    /// Third party library might give it to us.
    /// </summary>
    public class MvxAndroidImage 
		: MvxImage<MvxImageInfo>
    {
        public MvxAndroidImage(MvxImageInfo imageInfo) 
			: base(imageInfo)
        {
        }

		/// <summary>
		/// Counts the stored bytes, not the decoded bitmap size, so in-memory byte limits apply to
		/// those bytes. It is zero when there is no info.
		/// </summary>
		public override int GetSizeInBytes()
        {
            if (RawImage == null || RawImage.Bytes == null)
            {
                return 0;
            }
            return RawImage.Bytes.Length;
        }
    }
}
