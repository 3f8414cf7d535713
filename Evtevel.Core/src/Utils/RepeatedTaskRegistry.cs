/*
 * Keeps a static list of RepeatedBackgroundTask objects so they can be paused and resumed
 * together. The _pauseON flag makes each of those calls act only once per change of state.
 */
using System.Collections.Generic;
using Evtevel.Plugin.Logger;


namespace Evtevel.Core.Utils
{
	public static class RepeatedTaskRegistry
	{
		static List<RepeatedBackgroundTask> _repeatedTasks = new List<RepeatedBackgroundTask>();
		static bool _pauseON = false;

		static readonly string ClassTagName = typeof(RepeatedTaskRegistry).Name;

		static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		public static void RegisterRepeatedTask(RepeatedBackgroundTask job)
		{
			if (!_repeatedTasks.Contains(job))
			{
				_repeatedTasks.Add(job);
				Logger.Info( "Registering a new task :" + job.TaskName);
			}
		}

		public static void RemoveRegisteredTask(RepeatedBackgroundTask job)
		{
			// Logs the removal even if the task was not in the list.
			_repeatedTasks.Remove(job);
			Logger.Info("Removing task :" + job.TaskName);
		}

		public static void ClearAllRegisteredTasks()
		{
			_repeatedTasks.Clear();
		}

		public static void PauseAllTasks()
		{
			if (_pauseON)
			{
				return;
			}
			foreach (RepeatedBackgroundTask Job in _repeatedTasks)
			{
				Logger.Info("Pausing task :" + Job.TaskName);
				Job.PauseTimer();
			}
			_pauseON = true;
		}

		public static void ResumeAllTasks()
		{
			if (!_pauseON)
			{
				return;
			}
			int index = 0;
			foreach (RepeatedBackgroundTask Job in _repeatedTasks)
			{
				Logger.Info("Resuming task :" + Job.TaskName);
				// Resumes are staggered 4000 apart: the first task gets no extra delay, and the
				// third gets 8000 on top of its own start time.
				Job.ResumeTimer(index);
				//Delay for background
				index += 4000;	
			}
			_pauseON = false;
		}
	

	/// <summary>
	/// Pauses every task, empties the list, and then clears the flag so that a later PauseAllTasks
	/// runs again.
	/// </summary>
	public static void StopAllRepeatedTasksAndClean()
		{
			PauseAllTasks();
			ClearAllRegisteredTasks();
			_pauseON = false;
		}
		public static bool IsPaused()
		{
			return _pauseON;
		}

	}
}
