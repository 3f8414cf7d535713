/*
 * Runs a parameterless Action on each tick of a System.Threading.Timer; any state given is passed
 * to the timer but not to the action.
 */
using System;
using System.Threading;

namespace PCL.Net4
{
    public class PCLTimer
    {
        private Timer _timer;
        private Action _action;

        public PCLTimer(Action action, int dueTime, int period)
        {
            // The action is stored before the timer starts, since a dueTime of 0 can fire the
            // callback at once.
            _action = action;
            _timer = new Timer(PCLTimerCallback, null, dueTime, period);
        }

        public PCLTimer(Action action, object state, int dueTime, int period)
        {
            _action = action;
            _timer = new Timer(PCLTimerCallback, state, dueTime, period);
        }

        private void PCLTimerCallback(object state)
        {
            // Runs on a thread-pool thread, so calls can overlap when the action outlasts the
            // period.
            _action();
        }

        public bool Change(int dueTime, int period)
        {
            return _timer.Change(dueTime, period);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
