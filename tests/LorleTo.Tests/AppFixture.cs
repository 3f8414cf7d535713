/*
 * Gives the tests one running app, shared by the whole "app" collection. A background thread
 * copies the sample data into a new temporary folder and starts the Android host against that
 * copy. It then loops: it runs queued steps, and when none arrives within 10 ms it lets the host
 * run for 10 ms. OnMain queues a closure on that thread, blocks until it has run and rethrows any
 * failure inside an InvalidOperationException. Dispose ends the queue, waits up to 10 seconds for
 * the loop, then disposes the host and deletes the copied folder.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace LorleTo.Tests
{
    /// <summary>
    /// Starts the app once through the Android host against the content server with the sample data,
    /// on a thread of its own that keeps the main loop running; tests run their steps on that thread.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        private readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
        private readonly Thread _main;
        private readonly ManualResetEventSlim _started = new ManualResetEventSlim();
        private Exception _startError;

        public AppFixture()
        {
            _main = new Thread(Loop) { IsBackground = true, Name = "app main" };
            _main.Start();
            // Blocks until Loop has finished starting, whether or not it succeeded. A start
            // failure is rethrown here, so building the fixture fails with the original error as
            // the inner exception.
            _started.Wait();
            if (_startError != null)
            {
                throw new InvalidOperationException("The app did not start", _startError);
            }
        }

        public AndroidHost.AndroidHost Host { get; private set; }

        /// <summary>This run's copy of the sample data, which the content server serves and tests may change.</summary>
        public string DataFolder { get; private set; }

        public static string SampleData
        {
            get
            {
                // RepoRoot comes from an AssemblyMetadataAttribute on the test assembly; First
                // throws InvalidOperationException if no attribute has that key.
                var root = typeof(AppFixture).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false)
                    .Cast<AssemblyMetadataAttribute>().First(a => a.Key == "RepoRoot").Value;
                return Path.GetFullPath(Path.Combine(root, "stubs", "ContentServer", "sample"));
            }
        }

        /// <summary>Goes back until the main canvas is on top again, so each test starts from there.</summary>
        public void Home()
        {
            OnMain(host =>
            {
                // Presses back at most ten times, settling after each press, and stops early once
                // the top activity is MainCanvasView or there is none. If ten presses are not
                // enough, it returns without failing.
                for (int i = 0; i < 10 && host.TopActivity != null && host.TopActivity.GetType().Name != "MainCanvasView"; i++)
                {
                    host.Run("back");
                    host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                }
                // Returned only because OnMain takes a function; Home discards the value.
                return host.TopActivity;
            });
        }

        /// <summary>Runs the step on the app's main thread and hands back its result.</summary>
        public T OnMain<T>(Func<AndroidHost.AndroidHost, T> step)
        {
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    try
                    {
                        // Runs on the loop thread, and any exception is caught here: if one
                        // escaped, it would end Loop and no later step would run.
                        result = step(Host);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                // Blocks the calling thread. Calling OnMain from inside a step would therefore
                // never return, because the loop thread would be waiting for work that only it can
                // run.
                done.Wait();
            }
            if (error != null)
            {
                throw new InvalidOperationException(error.Message, error);
            }
            return result;
        }

        private void Loop()
        {
            try
            {
                DataFolder = Path.Combine(Path.GetTempPath(), "lorleto-tests-" + Guid.NewGuid().ToString("N"));
                foreach (var file in Directory.GetFiles(SampleData, "*", SearchOption.AllDirectories))
                {
                    var copy = Path.Combine(DataFolder, Path.GetRelativePath(SampleData, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
                Host = new AndroidHost.AndroidHost();
                Host.Start(new AndroidHost.HostOptions { ContentData = DataFolder, StartTimeout = TimeSpan.FromSeconds(60) });
            }
            catch (Exception e)
            {
                _startError = e;
            }
            _started.Set();
            while (!_work.IsCompleted)
            {
                Action step;
                // When no step arrives within 10 ms and a host exists, RunFor keeps the app's main
                // loop going between steps. The while ends only after CompleteAdding has been
                // called and the queue is empty.
                if (_work.TryTake(out step, 10))
                {
                    step();
                }
                else if (Host != null)
                {
                    Host.RunFor(TimeSpan.FromMilliseconds(10));
                }
            }
        }

        public void Dispose()
        {
            _work.CompleteAdding();
            // Waits at most 10 seconds; the host is disposed after the loop has stopped or that
            // wait has run out.
            _main.Join(TimeSpan.FromSeconds(10));
            if (Host != null)
            {
                Host.Dispose();
            }
            if (DataFolder != null)
            {
                // Deletes the run's whole copy recursively, including files the tests rewrote.
                Directory.Delete(DataFolder, true);
            }
        }
    }

    /// <summary>
    /// xUnit gives every class marked [Collection("app")] the same AppFixture and runs their tests
    /// one after another, so they all drive one app in turn.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
