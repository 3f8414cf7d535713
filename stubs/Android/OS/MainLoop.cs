// Stand-in for Mono.Android (Android.OS main loop: Looper, Handler, SystemClock, CountDownTimer, AsyncTask): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public static class SystemClock
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long offsetMillis;

        /// <summary>Milliseconds since start, plus any time the host skipped ahead with Looper.Advance.</summary>
        public static long UptimeMillis()
        {
            // Counts from when this class starts its stopwatch, plus time skipped by
            // Looper.Advance, not from device boot as on Android.
            return clock.ElapsedMilliseconds + Interlocked.Read(ref offsetMillis);
        }

        public static long ElapsedRealtime()
        {
            // ElapsedRealtime and CurrentThreadTimeMillis both return uptime here, while Android
            // counts deep sleep in the first and only the thread's own running time in the second.
            return UptimeMillis();
        }

        public static long CurrentThreadTimeMillis()
        {
            return UptimeMillis();
        }

        public static void Sleep(long ms)
        {
            Thread.Sleep(TimeSpan.FromMilliseconds(ms));
        }

        internal static void Skip(long millis)
        {
            Interlocked.Add(ref offsetMillis, millis);
        }
    }

    /// <summary>
    /// The main loop: a queue of timed work run on the thread the host drives it from.
    /// Host calls: Looper.PrepareMainLooper() on its main thread, then RunPending() / RunFor(...) /
    /// Advance(...) / Loop(CancellationToken) to run posted and delayed work.
    /// </summary>
    [Register("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Entry
        {
            public long Due;
            public long Order;
            public Action Action;
            public object Token;
        }

        /// <summary>
        /// There is only one looper: its thread starts as whichever thread first touches Looper and
        /// changes at PrepareMainLooper.
        /// </summary>
        static readonly Looper main = new Looper();
        readonly List<Entry> queue = new List<Entry>();
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        long order;
        Thread thread;

        Looper()
        {
            thread = Thread.CurrentThread;
        }

        public static Looper MainLooper
        {
            get { return main; }
        }

        public static Looper MyLooper()
        {
            // Null on every thread but the main one, while Android returns the looper a thread
            // made with Prepare, which does nothing here.
            return Thread.CurrentThread == main.thread ? main : null;
        }

        public static void Prepare()
        {
        }

        /// <summary>Makes the calling thread the main (UI) thread and installs a SynchronizationContext posting to this loop.</summary>
        public static void PrepareMainLooper()
        {
            main.thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(main.SynchronizationContext);
        }

        public Thread Thread
        {
            get { return thread; }
        }

        public bool IsCurrentThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        public static bool IsMainThread
        {
            get { return Thread.CurrentThread == main.thread; }
        }

        SynchronizationContext context;

        public SynchronizationContext SynchronizationContext
        {
            get { return context ?? (context = new LooperSynchronizationContext(this)); }
        }

        internal void Enqueue(Action action, long delayMillis, object token)
        {
            if (action == null)
            {
                return;
            }
            lock (queue)
            {
                queue.Add(new Entry { Due = SystemClock.UptimeMillis() + Math.Max(0, delayMillis), Order = order++, Action = action, Token = token });
            }
            signal.Set();
        }

        internal void Remove(Func<Action, object, bool> match)
        {
            lock (queue)
            {
                queue.RemoveAll(e => match(e.Action, e.Token));
            }
        }

        /// <summary>Number of queued items (due or not).</summary>
        public int PendingCount
        {
            get
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }

        /// <summary>Due time (uptime ms) of the next queued item, or null when the queue is empty.</summary>
        public long? NextDue
        {
            get
            {
                lock (queue)
                {
                    return queue.Count == 0 ? (long?)null : queue.Min(e => e.Due);
                }
            }
        }

        Entry TakeDue(long now, long beforeOrder)
        {
            lock (queue)
            {
                Entry next = null;
                foreach (var entry in queue)
                {
                    if (entry.Due <= now && entry.Order < beforeOrder && (next == null || entry.Due < next.Due || (entry.Due == next.Due && entry.Order < next.Order)))
                    {
                        next = entry;
                    }
                }
                if (next != null)
                {
                    queue.Remove(next);
                }
                return next;
            }
        }

        /// <summary>Most rounds one RunPending call runs (a runnable that keeps re-posting itself with no delay cannot hang the host).</summary>
        public static int MaxRounds = 1000;

        /// <summary>
        /// Runs everything due now, in rounds: each round runs the items due when it starts (in
        /// order), so work those items post with no delay runs in the next round. Answers how many ran.
        /// </summary>
        public int RunPending()
        {
            int count = 0;
            for (int round = 0; round < MaxRounds; round++)
            {
                long cutoff;
                lock (queue)
                {
                    cutoff = order;
                }
                var ran = 0;
                Entry entry;
                while ((entry = TakeDue(SystemClock.UptimeMillis(), cutoff)) != null)
                {
                    Run(entry.Action);
                    ran++;
                }
                count += ran;
                if (ran == 0)
                {
                    break;
                }
            }
            return count;
        }

        /// <summary>Runs the loop in real time for the given span.</summary>
        public void RunFor(TimeSpan span)
        {
            var end = SystemClock.UptimeMillis() + (long)span.TotalMilliseconds;
            while (true)
            {
                RunPending();
                var now = SystemClock.UptimeMillis();
                if (now >= end)
                {
                    return;
                }
                var next = NextDue;
                var wait = next.HasValue ? Math.Min(end, next.Value) - now : end - now;
                if (wait > 0)
                {
                    signal.WaitOne(TimeSpan.FromMilliseconds(Math.Min(wait, 50)));
                }
            }
        }

        /// <summary>Skips the clock ahead by the span at once, running delayed work in due order.</summary>
        public void Advance(TimeSpan span)
        {
            var end = SystemClock.UptimeMillis() + (long)span.TotalMilliseconds;
            while (true)
            {
                RunPending();
                var next = NextDue;
                var now = SystemClock.UptimeMillis();
                if (!next.HasValue || next.Value > end)
                {
                    if (end > now)
                    {
                        SystemClock.Skip(end - now);
                    }
                    RunPending();
                    return;
                }
                if (next.Value > now)
                {
                    SystemClock.Skip(next.Value - now);
                }
            }
        }

        /// <summary>Runs the loop until cancelled.</summary>
        public void Loop(CancellationToken cancel)
        {
            while (!cancel.IsCancellationRequested)
            {
                RunPending();
                var next = NextDue;
                var now = SystemClock.UptimeMillis();
                var wait = next.HasValue ? Math.Max(0, next.Value - now) : 50;
                signal.WaitOne(TimeSpan.FromMilliseconds(Math.Min(wait, 50)));
            }
        }

        /// <summary>Called with exceptions escaping posted work; unset, they go to AndroidEnvironment handlers and are rethrown if unhandled.</summary>
        public static Action<Exception> UnhandledException;

        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (UnhandledException != null)
                {
                    UnhandledException(e);
                }
                else if (!AndroidEnvironment.RaiseUnhandled(e))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Quit and QuitSafely do nothing, unlike Android, where they end the loop; only the
        /// cancellation token passed to Loop stops it.
        /// </summary>
        public void Quit()
        {
        }

        public void QuitSafely()
        {
        }
    }

    public sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper looper;

        public LooperSynchronizationContext(Looper looper)
        {
            this.looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            looper.Enqueue(() => d(state), 0, null);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim(false))
            {
                Exception error = null;
                looper.Enqueue(() =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, 0, null);
                done.Wait();
                if (error != null)
                {
                    throw error;
                }
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    [Register("android/os/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public int Arg2 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Handler Target { get; set; }
        public Bundle Data { get; set; }

        public static Message Obtain()
        {
            // Makes a new Message on each call, while Android reuses messages from a pool.
            return new Message();
        }

        public static Message Obtain(Handler h, int what)
        {
            return new Message { Target = h, What = what };
        }

        public void SendToTarget()
        {
            if (Target != null)
            {
                Target.SendMessage(this);
            }
        }
    }

    /// <summary>Posts work to a looper (the main loop by default).</summary>
    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly Action<Message> callback;

        public Handler()
            : this(Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper ?? Looper.MainLooper;
        }

        public Handler(Action<Message> handler)
            : this()
        {
            callback = handler;
        }

        public Handler(Looper looper, Action<Message> handler)
            : this(looper)
        {
            callback = handler;
        }

        protected Handler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            looper = Looper.MainLooper;
        }

        public Looper Looper
        {
            get { return looper; }
        }

        public bool Post(Action action)
        {
            looper.Enqueue(action, 0, this);
            return true;
        }

        public bool Post(Java.Lang.IRunnable r)
        {
            return PostRunnable(r, 0);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Enqueue(action, delayMillis, this);
            return true;
        }

        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis)
        {
            return PostRunnable(r, delayMillis);
        }

        public bool PostAtTime(Action action, long uptimeMillis)
        {
            looper.Enqueue(action, uptimeMillis - SystemClock.UptimeMillis(), this);
            return true;
        }

        bool PostRunnable(Java.Lang.IRunnable r, long delayMillis)
        {
            if (r == null)
            {
                return false;
            }
            looper.Enqueue(new RunnableAction(r).Run, delayMillis, this);
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            looper.Remove((a, token) => a == action || (a.Target is RunnableAction ra && ra.Matches(action)));
        }

        public void RemoveCallbacks(Java.Lang.IRunnable r)
        {
            looper.Remove((a, token) => a.Target is RunnableAction ra && ra.Runnable == r);
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            // The token is ignored and everything this handler queued is removed, while Android
            // with a non-null token removes only the items whose token matches.
            looper.Remove((a, t) => t == this);
        }

        public void RemoveMessages(int what)
        {
            looper.Remove((a, t) => a.Target is MessageAction ma && ma.Handler == this && ma.Message.What == what);
        }

        public bool SendMessage(Message msg)
        {
            return SendMessageDelayed(msg, 0);
        }

        public bool SendMessageDelayed(Message msg, long delayMillis)
        {
            msg.Target = this;
            looper.Enqueue(new MessageAction(this, msg).Run, delayMillis, this);
            return true;
        }

        public bool SendEmptyMessage(int what)
        {
            return SendMessage(new Message { What = what });
        }

        public bool SendEmptyMessageDelayed(int what, long delayMillis)
        {
            return SendMessageDelayed(new Message { What = what }, delayMillis);
        }

        public Message ObtainMessage(int what)
        {
            return new Message { What = what, Target = this };
        }

        public virtual void HandleMessage(Message msg)
        {
            if (callback != null)
            {
                callback(msg);
            }
        }

        public virtual void DispatchMessage(Message msg)
        {
            HandleMessage(msg);
        }

        sealed class RunnableAction
        {
            public readonly Java.Lang.IRunnable Runnable;

            public RunnableAction(Java.Lang.IRunnable runnable)
            {
                Runnable = runnable;
            }

            public void Run()
            {
                Runnable.Run();
            }

            public bool Matches(Action action)
            {
                return false;
            }
        }

        sealed class MessageAction
        {
            public readonly Handler Handler;
            public readonly Message Message;

            public MessageAction(Handler handler, Message message)
            {
                Handler = handler;
                Message = message;
            }

            public void Run()
            {
                Handler.DispatchMessage(Message);
            }
        }
    }

    /// <summary>Ticks every interval on the main loop until the total has passed, then OnFinish.</summary>
    [Register("android/os/CountDownTimer", DoNotGenerateAcw = true)]
    public abstract class CountDownTimer : Java.Lang.Object
    {
        readonly long millisInFuture;
        readonly long countDownInterval;
        readonly Handler handler = new Handler();
        long stopAt;
        int generation;

        protected CountDownTimer(long millisInFuture, long countDownInterval)
        {
            this.millisInFuture = millisInFuture;
            this.countDownInterval = countDownInterval <= 0 ? millisInFuture : countDownInterval;
        }

        protected CountDownTimer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract void OnFinish();

        public abstract void OnTick(long millisUntilFinished);

        public CountDownTimer Start()
        {
            lock (handler)
            {
                generation++;
            }
            var current = generation;
            if (millisInFuture <= 0)
            {
                handler.Post(() =>
                {
                    if (current == generation)
                    {
                        OnFinish();
                    }
                });
                return this;
            }
            stopAt = SystemClock.UptimeMillis() + millisInFuture;
            handler.Post(() => Step(current));
            return this;
        }

        void Step(int current)
        {
            if (current != generation)
            {
                return;
            }
            var left = stopAt - SystemClock.UptimeMillis();
            if (left <= 0)
            {
                OnFinish();
                return;
            }
            if (left < countDownInterval)
            {
                handler.PostDelayed(() => Step(current), left);
                return;
            }
            OnTick(left);
            handler.PostDelayed(() => Step(current), countDownInterval);
        }

        public void Cancel()
        {
            lock (handler)
            {
                generation++;
            }
        }
    }

    public enum AsyncTaskStatus
    {
        Pending,
        Running,
        Finished,
    }

    /// <summary>OnPreExecute runs at once, RunInBackground on the thread pool, OnPostExecute back on the main loop.</summary>
    [Register("android/os/AsyncTask", DoNotGenerateAcw = true)]
    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        volatile bool cancelled;

        protected AsyncTask()
        {
            Status = AsyncTaskStatus.Pending;
        }

        protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Status = AsyncTaskStatus.Pending;
        }

        public AsyncTaskStatus Status { get; private set; }

        public bool IsCancelled
        {
            get { return cancelled; }
        }

        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(TResult result)
        {
        }

        protected virtual void OnProgressUpdate(params TProgress[] values)
        {
        }

        protected virtual void OnCancelled()
        {
        }

        protected void PublishProgress(params TProgress[] values)
        {
            // Enqueued even after Cancel, while Android drops the progress updates of a cancelled
            // task.
            Looper.MainLooper.Enqueue(() => OnProgressUpdate(values), 0, this);
        }

        /// <summary>
        /// Only sets the flag: the argument is ignored, the background work keeps running, and it
        /// returns true even for a finished task, where Android returns false.
        /// </summary>
        public bool Cancel(bool mayInterruptIfRunning)
        {
            cancelled = true;
            return true;
        }

        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            // Status is not checked, so a second Execute runs the task again, while Android throws
            // when a task is executed twice.
            Status = AsyncTaskStatus.Running;
            OnPreExecute();
            System.Threading.Tasks.Task.Run(() =>
            {
                TResult result = default(TResult);
                Exception error = null;
                try
                {
                    result = RunInBackground(@params);
                }
                catch (Exception e)
                {
                    error = e;
                }
                Looper.MainLooper.Enqueue(() =>
                {
                    Status = AsyncTaskStatus.Finished;
                    if (error != null)
                    {
                        throw new InvalidOperationException("AsyncTask.RunInBackground failed", error);
                    }
                    if (cancelled)
                    {
                        OnCancelled();
                    }
                    else
                    {
                        OnPostExecute(result);
                    }
                }, 0, this);
            });
            return this;
        }
    }

    [Register("android/os/AsyncTask", DoNotGenerateAcw = true)]
    public abstract class AsyncTask : AsyncTask<Java.Lang.Object, Java.Lang.Object, Java.Lang.Object>
    {
        protected AsyncTask()
        {
        }

        protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
