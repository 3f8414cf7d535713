/*
 * Runs a callback repeatedly on a one-shot PCLTimer that the timer handler rearms after each run.
 * The async variant lengthens its delay after consecutive failures; the sync variant receives a
 * payload instead. Each constructor stores the callback twice, optionally registers the task with
 * RepeatedTaskRegistry, and starts it through ResumeTimer. PauseTimer disposes the timer and
 * clears the live callback, while ResumeTimer restores the callback from the saved copy and
 * creates a fresh timer.
 */
using System;
using Evtevel.Plugin.Logger;
using System.Threading;
using System.Runtime.CompilerServices;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using System.Threading.Tasks;
using PCL.Net4;


namespace Evtevel.Core.Utils
{
	public class RepeatedBackgroundTask
	{
		/// <summary>
		/// Interval for next async action
		/// </summary>
		int _interval;
		/// <summary>
		/// The check timer.
		/// </summary>
		PCLTimer _checkTimer;
		/// <summary>
		/// The failed count.
		/// </summary>
		int _failedCount;
		/// <summary>
		/// The action to execute.
		/// </summary>
		AsyncActionCallback _action;
		/// <summary>
		/// The action Resumes to execute.
		/// </summary>
		AsyncActionCallback _actionResume;
        /// <summary>
        /// Chooses which callback pair is used: _action and _actionResume when true, the sync pair
        /// when false.
        /// </summary>
        bool isTask;

		SyncActionCallback<object> _actionSync;
		SyncActionCallback<object> _actionResumeSync;

		/// <summary>
		/// Max attempts with increasing interval
		/// </summary>
		const int MAX_INTERVAL_ERROR = 5;

		object payLoad;

		/// <summary>
		/// First due time after each resume, before the extra delay that ResumeTimer adds.
		/// </summary>
		int _startResume;
        public RepeatedBackgroundTask(AsyncActionCallback action, int start, int interval, bool registerInTasksRegistry = false, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "")
        {
			// Built from the caller's file path and member name, which are filled in through the
			// CallerFilePath and CallerMemberName attributes, and used in the registry's log
			// lines.
			TaskName = sourceFilePath + "-" + memberName;
			_interval = interval;
			_startResume = start;
            _action = action;
            _actionResume = action;
            IsRunning = false;
            isTask = true;
			if (registerInTasksRegistry)
			{
				RepeatedTaskRegistry.RegisterRepeatedTask(this);
			}
			ResumeTimer();
        }

		public RepeatedBackgroundTask(SyncActionCallback<object> action, object payLoad, int start, int interval, bool registerInTasksRegistry = false, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "")
		{
			TaskName = sourceFilePath + "-" + memberName;
			_interval = interval;
			_startResume = start;
			_actionSync = action;
			_actionResumeSync = action;

			this.payLoad = payLoad;
			IsRunning = false;
			isTask = false;
			if (registerInTasksRegistry)
			{
				RepeatedTaskRegistry.RegisterRepeatedTask(this);
			}
			ResumeTimer();
		}


		public string TaskName
		{ 
			get;
			set;
		}
		public bool IsRunning
		{
			get;
			private set;
		}

		//Delefage definitions
     
		public delegate Task<bool> AsyncActionCallback();
		public delegate void SyncActionCallback<T>(T payLoad);
       
		static readonly string ClassTagName = typeof(RepeatedBackgroundTask).Name;

       
		static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		/// <summary>
		/// Checker callback.
		/// </summary>
		/// <param name='state'>
		/// State.
		/// </param>
		void CheckerCallback(object state)
        {
            try
            {
                // A null callback means PauseTimer cleared it before this handler ran, so the
                // handler returns without rearming the timer.
                if ((isTask==true&&_action ==null)||(isTask==false&&_actionSync==null))
                {
                    return;
                }
                if (isTask)
                {
                    //Invoke Async function
                    _action()
                                .ContinueWith(t =>
                                {
                                    Task<bool> result = t;
                                    // IsFaulted is checked first, so Result is not read on a
                                    // faulted task. Each failure raises _failedCount until it
                                    // reaches 5; a further failure, or any success, resets it to
                                    // 0.
                                    if (t.IsFaulted || !result.Result)
                                    {
                                        if (_failedCount < MAX_INTERVAL_ERROR)
                                        {
                                            //Increase interval value
                                            _failedCount++;
                                            return;
                                        }
                                    }
                                    //Restore interval
                                    _failedCount = 0;
                                });
                }
                else
                {
					// If the sync callback throws, the catch below skips the Change call, so the
					// one-shot timer is not rearmed.
					_actionSync (payLoad);
					_failedCount = 0;
                }
				// The delay grows with failures: an interval of 1000 with _failedCount 2 gives
				// 3000. For the async callback this line runs without waiting for the task, so it
				// uses the count as the continuation last left it.
				int newInterval = _interval * (_failedCount + 1);
				if(_checkTimer!=null)
				{
					_checkTimer.Change(newInterval, Timeout.Infinite);
				}
            }
            catch (Exception)
            {
          
            }
        }

		public void PauseTimer()
		{
			if(!IsRunning)
			{
				return;
			}
			_checkTimer.Dispose();
            if (isTask == true)
            {
                // Clearing the live callback stops a handler that is already due from calling it.
                // ResumeTimer later restores the callback from the saved copy.
                _action = null;
            }
            else
            {
                _actionSync = null;
            }
            IsRunning = false;

		}

		public void ResumeTimer(int delay =0)
		{
			if(IsRunning)
			{
				return;
			}
            if (isTask == true)
            {
                _action = _actionResume;
            }
            else
            {
                _actionSync = _actionResumeSync;
            }
			//Continue jobs
			_checkTimer = new PCLTimer(() => CheckerCallback(null), null, _startResume+delay, Timeout.Infinite);
			// IsRunning keeps a second ResumeTimer from creating another timer; Dispose does not
			// reset this flag.
			IsRunning = true;
		}

		public void Dispose()
		{
			if(_checkTimer!=null)
			{
				RepeatedTaskRegistry.RemoveRegisteredTask(this);
				_checkTimer.Dispose();
                _checkTimer = null;
			}
		}

		public void Change(int start, int interval)
		{
			_interval = interval;
			_startResume = start;
			// Unlike CheckerCallback, this passes interval as the period. It needs _checkTimer to
			// exist, which is no longer the case after Dispose.
			_checkTimer.Change(start, interval);		
		}
	}
}
