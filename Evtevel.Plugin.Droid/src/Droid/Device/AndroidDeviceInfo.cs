/*
 * Extends the shared default device info with an Android-specific portrait check. The check reads
 * the display rotation of the current top activity, which it gets from the MvvmCross IoC
 * container.
 */
using System;

using Android.App;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;

namespace Evtevel.Plugin.Droid.Device
{
	public class AndroidDeviceInfo : Evtevel.Plugin.Device.DefaultDeviceInfo
	{
        public AndroidDeviceInfo(bool isTablet, Evtevel.Plugin.Device.DeviceType deviceType, Evtevel.Plugin.Device.DeviceOS deviceOs, 
            string deviceName, string deviceModel, string deviceId, int deviceWidth, int deviceHeigth, String osVersion, string adid, bool isLimitAdTrackingEnabled, String language) :
            base(isTablet, deviceType, deviceOs, deviceName, deviceModel, deviceId, deviceWidth, deviceHeigth, osVersion, adid, isLimitAdTrackingEnabled, language) { }

		public override bool IsPortrait
		{
			get
			{
				Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
				// With no activity in front, for example before any screen is shown, the device is
				// reported as portrait.
				if (currentActivity == null)
				{
					return true;
				}

				var rotation = currentActivity.WindowManager.DefaultDisplay.Rotation;

				// A tablet counts as portrait only at a 90 or 270 rotation, and a phone only at 0
				// or 180. For example, a phone at Rotation90 returns false, while a tablet at
				// Rotation90 returns true.
				return IsTablet ? 
                    (rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270) : 
                    (rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180);
			}
		}
	}
}
