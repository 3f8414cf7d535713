/*
 * Accelerometer listener that detects a shake and notifies an IShakeListener, which is
 * ShakeRage.Instance by default. The constructor picks a force threshold by device type and
 * registers at UI sensor rate through Resume; Pause unregisters. OnSensorChanged samples at most
 * every 100 ms and counts readings above the threshold. The count is forgotten after 500 ms
 * without a strong reading. A notification fires once three strong readings have built up, no more
 * often than every 5 seconds.
 */
using System;

using Android.App;
using Android.Content;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

using Cirrious.CrossCore;
using Evtevel.Plugin.Device;

namespace LorleTo
{
	/// <summary>
	///     Copied from snippet library
	///     http://code.google.com/p/gsnippets/source/browse/trunk/Android/com/googlecode/gsnippets/view/ShakeListener.java
	///     Some Code was edited due to threshold check that not working well on large screen devices.
	/// </summary>
    public class ShakeListener : Java.Lang.Object, ISensorEventListener {
        /// <summary>
        /// Thresholds are in multiples of gravity, as computed in OnSensorChanged; tablets use the
        /// lower value.
        /// </summary>
        private static float FORCE_THRESHOLD_MOBILE = 2.7F;
        private static float FORCE_THRESHOLD_TABLET = 1.3F;
        private static int TIME_THRESHOLD = 100;
        private static int SHAKE_TIMEOUT = 500;
        private static int SHAKE_DURATION = 5000;
        private static int SHAKE_COUNT = 3;

        private SensorManager _sensorMgr;
        private float _forceThreshold;
        private int _shakeCount;
        private long _lastTime;
        private long _lastShake;
        private long _lastForce;

        private IShakeListener _shakeListener;
        private Context _context;

        public ShakeListener(Context context)
        {
            _context = context;
            _shakeListener = ShakeRage.Instance;
            _forceThreshold = Mvx.Resolve<IDeviceInfo>().IsTablet 
                ? FORCE_THRESHOLD_TABLET 
                : FORCE_THRESHOLD_MOBILE;
            
            Resume();
        }

	    public float ForceThreshold
	    {
            get { 
                // If the field is zero, the threshold is looked up again from the device type.
                if (_forceThreshold == 0) {
                    _forceThreshold = Mvx.Resolve<IDeviceInfo>().IsTablet 
                        ? FORCE_THRESHOLD_TABLET 
                        : FORCE_THRESHOLD_MOBILE;
                }
                return _forceThreshold;
            }
	    }

        public void setOnShakeListener(IShakeListener listener)
        {
            _shakeListener = listener;
        }
        
        public void Resume()
        {
            // Any earlier registration is removed first, so repeated Resume calls never register
            // this listener twice.
            Pause();
            _sensorMgr = (SensorManager)_context.GetSystemService(global::Android.Content.Context.SensorService);

            if (_sensorMgr == null)
            {
                return;
            }

            bool success = _sensorMgr.RegisterListener(this, _sensorMgr.GetDefaultSensor(SensorType.Accelerometer), SensorDelay.Ui);

            if (!success)
            {
                _sensorMgr.UnregisterListener(this, _sensorMgr.GetDefaultSensor(SensorType.Accelerometer));
                // On failure the manager is cleared, so OnSensorChanged ignores events until the
                // next successful Resume.
                _sensorMgr = null;
            }
        }

        public void Pause()
        {
            if (_sensorMgr != null)
            {
                _sensorMgr.UnregisterListener(this, _sensorMgr.GetDefaultSensor(SensorType.Accelerometer));
                _sensorMgr = null;
            }
        }

        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        public void OnSensorChanged(SensorEvent e)
        {
            if (_sensorMgr == null) return;
            if (e.Sensor != _sensorMgr.GetDefaultSensor(SensorType.Accelerometer)) return;

            // Ticks are 100 ns units, so dividing by 10000 gives milliseconds, the unit of all the
            // time constants.
            long now = DateTime.Now.Ticks / 10000;

            if ((now - _lastForce) > SHAKE_TIMEOUT)
            {
                _shakeCount = 0;
            }

            if ((now - _lastTime) > TIME_THRESHOLD)
            {
                float x = e.Values[0];
                float y = e.Values[1];
                float z = e.Values[2];

                // The length of the acceleration vector is divided by 10, roughly gravity, so a
                // device at rest reads about 0.98. For x=20, y=15, z=10 the length is
                // sqrt(725)=26.9, giving 2.69: above the tablet threshold 1.3 but below the phone
                // threshold 2.7.
                double gForce = System.Math.Sqrt(x * x + y * y + z * z) / 10;

                if (gForce > ForceThreshold)
                {
                    _shakeCount += 1;

                    // _lastShake starts at 0, so the first qualifying shake fires at once; later
                    // ones need 5000 ms since the previous notification.
                    if (_shakeCount >= SHAKE_COUNT && (now - _lastShake) > SHAKE_DURATION)
                    {
                        _lastShake = now;
                        _shakeCount = 0;

                        if (_shakeListener != null)
                        {
                            _shakeListener.OnShake();
                        }
                    }

                    // Each strong reading restarts the 500 ms window that keeps the count from
                    // resetting.
                    _lastForce = now;
                }
                
                _lastTime = now;
            }
        }
    }
}
