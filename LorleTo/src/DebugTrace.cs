/*
 * Implements the MvvmCross trace interface with bodies that discard every message.
 */
using System;
using Android.Util;
using Cirrious.CrossCore.Platform;

// https://github.com/MvvmCross/MvvmCross/wiki/Debug-and-Trace

namespace LorleTo
{
	public class DebugTrace : IMvxTrace
	{
		public void Trace(MvxTraceLevel level, string tag, Func<string> message)
		{
		}

		public void Trace(MvxTraceLevel level, string tag, string message)
		{
		}

		public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
		{
			try
			{
			}
			catch (FormatException)
			{
				Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
			}
		}
	}
}
