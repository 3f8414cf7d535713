using System;
using Evtevel.Plugin.Logger;
using Android.Util;

namespace Evtevel.Plugin.Droid
{
	/// <summary>
	/// Android specific log.
	/// </summary>
	public class AndroidLogger : DebugTraceLogger
	{
		/// <summary>
		/// Clone this instance, used by the abstract implementation.
		/// </summary>
		/// <returns>A new instance</returns>
		public override ILog Clone ()
		{
			// Returns a fresh logger, not a copy, so no state is carried over from this instance.
			return new AndroidLogger ();
		}

		/// <summary>
		/// Outputs the specified level, methodName, message and profile.
		/// </summary>
		/// <param name="level">Level.</param>
		/// <param name="methodName">Method name.</param>
		/// <param name="message">Message.</param>
		/// <param name="profile">Profile.</param>
		protected override void Output(DebugLevel level, string methodName, object message, long? profile = null)
		{
			// The base output runs first, so every message still goes to the debug trace as well
			// as logcat.
			base.Output(level, methodName, message, profile);

			// Format turns a null message into an empty string, so logcat never gets null.
			var msg = String.Format("{0}", message);
			switch (level)
			{
			// The method name is used as the logcat tag.
			case Evtevel.Plugin.Logger.DebugLevel.Debug:
				Android.Util.Log.Debug(methodName, msg);
				break;
			case Evtevel.Plugin.Logger.DebugLevel.Error:
				Android.Util.Log.Error(methodName, msg);
				break;
			case Evtevel.Plugin.Logger.DebugLevel.Info:
				Android.Util.Log.Info(methodName, msg);
				break;
			case Evtevel.Plugin.Logger.DebugLevel.Warn:
				Android.Util.Log.Warn(methodName, msg);
				break;
			case Evtevel.Plugin.Logger.DebugLevel.Verbose:
				Android.Util.Log.Verbose (methodName, msg);
				break;
			case Evtevel.Plugin.Logger.DebugLevel.Fatal:
				Android.Util.Log.Wtf (methodName, msg);
				break;
			// Profile entries go out at debug level with a "[Profile]" suffix on the tag, so they
			// can be filtered apart from plain debug lines.
			case Evtevel.Plugin.Logger.DebugLevel.Profile:
				Android.Util.Log.Debug(methodName + "[Profile]", msg);
				break;
			}
		}
	}
}
