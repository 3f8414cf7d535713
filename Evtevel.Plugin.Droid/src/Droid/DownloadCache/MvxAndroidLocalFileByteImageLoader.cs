/*
 * Loads a local file's raw bytes through the MvvmCross file store. It wraps them, together with
 * the path, as an image whose reported size is the byte count, so no bitmap is decoded here.
 */
using Android.Graphics;
using Android.Runtime;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using Cirrious.MvvmCross.Plugins.File;

namespace Evtevel.Plugin.Droid.DownloadCache
{
    /// <summary>
    /// Pairs the file bytes with the path they were read from. Bytes may be null when the read
    /// failed.
    /// </summary>
    public class MvxImageInfo
    {
        public byte[] Bytes;
        public string Url;

		public MvxImageInfo (byte[] _bytes, string url)
		{
			Bytes = _bytes;
			Url = url;
		}
    }

    public class MvxAndroidLocalFileByteImageLoader : IMvxLocalFileImageLoader<MvxImageInfo>
    {
        public MvxAndroidLocalFileByteImageLoader()
        {
        }

        public MvxImage<MvxImageInfo> Load(string localPath, bool shouldCache)
        {
            var bytes = MvxAndroidLocalFileByteImageLoader.LoadBitmap(localPath, shouldCache);
            return new MvxAndroidImage(new MvxImageInfo(bytes, localPath));
        }

        private static byte[] LoadBitmap(string localPath, bool shouldCache)
        {
            var fileStore = Mvx.Resolve<IMvxFileStore>();
            byte[] data;
            // A failed read yields null rather than throwing. Load still returns an image, which
            // then reports a size of 0.
            return !fileStore.TryReadBinaryFile(localPath, out data) ? null : data;
        }
    }
}
