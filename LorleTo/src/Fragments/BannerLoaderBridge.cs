/*
 * Exposes LoadBanner to JavaScript running in a WebView. It parses a comma-separated string of
 * five numeric fields and passes size, position and attempt to the page's PlaceBannerAds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace LorleTo.Fragments
{
	internal class BannerLoaderBridge : Java.Lang.Object
	{
		readonly ReadingPaneFragmentPage _context;

		public BannerLoaderBridge(ReadingPaneFragmentPage context)
		{
			_context = context;
		}

		public BannerLoaderBridge(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Android.Webkit.JavascriptInterface]
		[Export("LoadBanner")]
		public void LoadBanner(string res)
		{
			var strings = res.Split(',');
			if (strings.Length != 5 || _context == null)
			{
				return;
			}

			int width = int.Parse(strings[0]);
			int height = int.Parse(strings[1]);
			int left = int.Parse(strings[2]);
			int top = int.Parse(strings[3]);
			// Six leading characters of the fifth field are dropped before parsing, and int.Parse
			// throws on any field that is not numeric.
			int attempt = int.Parse(strings[4].Substring(6));

			if (_context != null)
			{
				_context.PlaceBannerAds(width, height, left, top, attempt);
			}
		}
	}
}
