/*
 * Builds a two-level image cache from one configuration. An on-disk download cache, bounded by
 * file count and file age, is wrapped by an in-memory image cache, bounded by entry count and
 * total bytes. Callers get back only the outer cache.
 */
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace Evtevel.Plugin.Droid.DownloadCache
{
    public class DownloadCacheHelper
    {
        /// <summary>
        /// Creates default MvxImageCache for images
        /// </summary>
        /// <param name="cacheConfiguration">Specify cache settings</param>
        /// <returns>MvxImageCache with MvxFileDownloadCache caching</returns>
		public static MvxImageCache<MvxImageInfo> CreateCache(MvxDownloadCacheConfiguration cacheConfiguration)
        {
            MvxDownloadCacheConfiguration localFileRawDictionaryCacheOptions = cacheConfiguration;
            // The name, folder, maximum file count and maximum age in the configuration all go to
            // the on-disk cache.
            var fileDownloadCache = new MvxFileDownloadCache(localFileRawDictionaryCacheOptions.CacheName,
                                                      localFileRawDictionaryCacheOptions.CacheFolderPath,
                                                      localFileRawDictionaryCacheOptions.MaxFiles,
                                                      localFileRawDictionaryCacheOptions.MaxFileAge);
            // The in-memory layer wraps the file cache, so the two sets of limits apply
            // independently.
            var imageCache = new MvxImageCache<MvxImageInfo>(fileDownloadCache, 
                                       localFileRawDictionaryCacheOptions.MaxInMemoryFiles,
                                       localFileRawDictionaryCacheOptions.MaxInMemoryBytes);

            return imageCache;
        }
    }
}
