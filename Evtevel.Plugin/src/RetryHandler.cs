/*
 * HTTP pipeline step that retries a request up to maxRetries times, but only after exceptions
 * whose message contains "NameResolutionFailure". Other exceptions are rethrown, and the first
 * response received with no such failure recorded is returned, whatever its status. Each retry
 * logs a success-rate line through the tracer and waits 500 ms when a sleeper is given.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.ThreadUtils;

namespace Evtevel.Plugin
{
	public class RetryHandler : DelegatingHandler
	{
		/// <summary>
		/// Static counters shared by every RetryHandler, so the rate in the trace line covers all
		/// instances.
		/// </summary>
		private static int _failedCount;
		private static int _succCount = 0;
		private readonly int _maxRetries;
		private readonly object _sync = new object ();
		private Cirrious.MvvmCross.Plugins.ThreadUtils.IMvxThreadSleep _threadSleep;
		private Cirrious.CrossCore.Platform.IMvxTrace _tracer;

		public RetryHandler(
			HttpMessageHandler innerHandler, 
			IMvxThreadSleep threadSleep,
			IMvxTrace tracer,
			int maxRetries = 5) : base(innerHandler)
		{
			_maxRetries = maxRetries;
			_threadSleep = threadSleep;
			_tracer = tracer;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			Exception ex = null;
			HttpResponseMessage responseMessage = null;
			for (int i = 0; i < _maxRetries; i++)
			{
				try
				{
					responseMessage = await base.SendAsync (request, cancellationToken).ConfigureAwait (false);

					if (responseMessage.IsSuccessStatusCode) {
						_succCount++;
						return responseMessage;
					}
				}
				catch (Exception exception)
				{
					if (exception.Message.Contains("NameResolutionFailure"))
					{
						ex = exception;
					}
					else
					{
						throw;
					}
				}

				// ex is never cleared, so after one name-resolution failure, a later non-success
				// response also leads to another try instead of being returned.
				if(ex == null)
					return responseMessage;

				_failedCount++;

				// For example, 3 successes and 1 failure give "Succ Rate is 75.0% (3 of 4)".
				string message = string.Format("Succ Rate is {2:F1}% ({3} of {4})\n Request {0} failed, retrying...\n{1}", request, ex, (_succCount * 100.0 / (_succCount + _failedCount)), _succCount, _failedCount);
				_tracer.Trace (MvxTraceLevel.Diagnostic, "RetryHandler", message);

				if (_threadSleep != null)
					_threadSleep.Sleep (TimeSpan.FromMilliseconds (500));

			}

			// Reached once every attempt has run, and throws the last recorded name-resolution
			// exception; with maxRetries of 0 no attempt runs and null is returned.
			if (ex != null)
				throw ex;

			return null;
		}
	}
}
