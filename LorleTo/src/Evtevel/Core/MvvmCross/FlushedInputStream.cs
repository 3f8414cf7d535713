using System;
using System.IO;

using Android.Runtime;
using Android.Content;
using Android.Util;
using Java.IO;

namespace Evtevel.Core.MvvmCross 
{
	internal class FlushedInputStream : FilterInputStream {
		/// <summary>
		/// In order to use this class, you need some code changes in the MvxWebViewClient class of the MvvmCross framework
		/// Most importantly the "memoryCacheConfig" variable should be removed in the "CreateImageDecoderCotr" method
		/// 
		/// Make sure the the class in the MVX framework is on par with this class (RM-5995)
		/// </summary>
		/// <param name="javaReference">Java reference.</param>
		/// <param name="transfer">Transfer.</param>
		public FlushedInputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}
		public FlushedInputStream(Stream input) : base(input) {}
		/// <summary>
		/// A stalled stream can return 0 from Skip before it ends. One byte is then read instead.
		/// The loop stops when the count is reached or Read returns -1, so a shorter total means
		/// end of stream. A count of 0 or less returns 0.
		/// </summary>
		public override long Skip(long byteCout)
		{
			long totoalBytesSkipped = 0L;
			while (totoalBytesSkipped < byteCout) {
				long bytesSkipped = base.Skip(byteCout - totoalBytesSkipped);
				if (bytesSkipped == 0L){
					int charValue = this.Read();
					if (charValue < 0){break;}
					bytesSkipped = 1;
				}
				totoalBytesSkipped += bytesSkipped;
			}
			return totoalBytesSkipped;
		}

	}
}
