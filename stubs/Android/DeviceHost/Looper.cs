// Stand-in for Android's main looper: the device's one UI thread. Handler posts, the MvvmCross
// main-thread dispatcher and await continuations of UI code run there; the device asks it whether
// the app is quiet (no UI work due, no HTTP request in flight, no work on the thread pool).
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using MvvmCross.Platform.Core;

namespace Stubs.Android.DeviceHost
{
    public static class Looper
    {
        sealed class Item { public long Due, Seq; public Action Work; }
        static readonly List<Item> queue = new List<Item>();
        static long seq, skew, http;
        static int running;
        static MeterListener meter;

        public static Thread Thread { get; private set; }
        public static bool IsUiThread => Thread.CurrentThread == Thread;
        public static long HttpInFlight => Interlocked.Read(ref http);
        static long Now => Environment.TickCount64 + skew;

        public static void Start()
        {
            if (Thread != null) return;
            global::Android.OS.Handler.Dispatcher = Post;
            new UiDispatcher();
            meter = new MeterListener
            {
                InstrumentPublished = (i, l) => { if (i.Meter.Name == "System.Net.Http" && i.Name == "http.client.active_requests") l.EnableMeasurementEvents(i); }
            };
            meter.SetMeasurementEventCallback<long>((i, v, t, s) => Interlocked.Add(ref http, v));
            meter.Start();
            Thread = new Thread(Run) { IsBackground = true, Name = "main" };
            Thread.Start();
        }

        public static void Post(Action work) => Post(work, 0);

        public static void Post(Action work, long delayMillis)
        {
            lock (queue) { queue.Add(new Item { Due = Now + Math.Max(0, delayMillis), Seq = seq++, Work = work }); Monitor.PulseAll(queue); }
        }

        // Runs f on the UI thread and waits for it.
        public static T Invoke<T>(Func<T> f)
        {
            if (IsUiThread) return f();
            T result = default; ExceptionDispatchInfo error = null;
            using var done = new ManualResetEventSlim();
            Post(() => { try { result = f(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } finally { done.Set(); } });
            if (!done.Wait(60000)) throw new TimeoutException("the UI thread has been busy for a minute");
            error?.Throw();
            return result;
        }

        public static void Invoke(Action a) => Invoke<object>(() => { a(); return null; });

        static void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            while (true)
            {
                Item next;
                lock (queue)
                {
                    while (true)
                    {
                        next = queue.OrderBy(i => i.Due).ThenBy(i => i.Seq).FirstOrDefault();
                        if (next != null && next.Due <= Now) break;
                        Monitor.Wait(queue, next == null ? Timeout.Infinite : (int)Math.Min(1000, next.Due - Now));
                    }
                    queue.Remove(next);
                    running++;
                }
                try { next.Work(); }
                catch (Exception e) { Crash(e); }
                finally { lock (queue) { running--; Monitor.PulseAll(queue); } }
            }
        }

        // An uncaught exception on the UI thread: Android would stop the app; the device says so and goes on.
        public static void Crash(Exception e)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.WriteLine("crash: " + e.GetType().FullName + ": " + e.Message);
            Console.Error.WriteLine(e);
        }

        static long completed, progressAt;

        // Work queued or running on the pool; a pool thread busy for two seconds while nothing
        // completes (blocked) does not count.
        static bool PoolBusy()
        {
            ThreadPool.GetAvailableThreads(out var free, out _);
            ThreadPool.GetMaxThreads(out var max, out _);
            if (ThreadPool.PendingWorkItemCount > 0) return true;
            var busy = max - free > 0;
            if (!busy || ThreadPool.CompletedWorkItemCount != completed) { completed = ThreadPool.CompletedWorkItemCount; progressAt = Environment.TickCount64; }
            return busy && Environment.TickCount64 - progressAt < 2000;
        }

        // Waits until the app has been quiet for 100 ms. Delayed posts of up to 10 s are run
        // early (the clock jumps), at most 50 times a call. False on timeout.
        public static bool WaitQuiet(int timeoutMillis = 30000)
        {
            var end = Environment.TickCount64 + timeoutMillis;
            int calm = 0, jumps = 0;
            progressAt = Environment.TickCount64;
            while (Environment.TickCount64 < end)
            {
                bool ui; long nextDue;
                lock (queue)
                {
                    ui = running > 0 || queue.Any(i => i.Due <= Now);
                    nextDue = queue.Count == 0 ? -1 : queue.Min(i => i.Due) - Now;
                }
                if (ui || HttpInFlight > 0 || PoolBusy()) { calm = 0; Thread.Sleep(5); continue; }
                if (++calm < 10) { Thread.Sleep(10); continue; }
                if (nextDue >= 0 && nextDue <= 10000 && jumps++ < 50)
                {
                    lock (queue) { skew += nextDue; Monitor.PulseAll(queue); }
                    calm = 0;
                    continue;
                }
                return true;
            }
            Console.Error.WriteLine($"device: the app is not quiet after {timeoutMillis / 1000} s");
            return false;
        }

        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Looper.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    // The MvvmCross main-thread dispatcher of the device: inline on the UI thread, else posted there.
    public class UiDispatcher : MvxMainThreadDispatcher
    {
        public override bool RequestMainThreadAction(Action action)
        {
            if (Looper.IsUiThread) action(); else Looper.Post(action);
            return true;
        }
    }

    // The activity on top of the device's back stack, for the stand-ins that ask for it (MvvmCross's
    // current top activity).
    public static class ActivityStack
    {
        public static global::Android.App.Activity Top { get; set; }
    }

    // Apps other than the one under test that answer an intent started for a result (a sign-in
    // screen of an SDK stand-in registers here); the device hands the answer to OnActivityResult.
    public static class ExternalApps
    {
        public static readonly List<Func<global::Android.Content.Intent, (global::Android.App.Result Code, global::Android.Content.Intent Data)?>> Answerers =
            new List<Func<global::Android.Content.Intent, (global::Android.App.Result, global::Android.Content.Intent)?>>();

        public static (global::Android.App.Result Code, global::Android.Content.Intent Data)? Answer(global::Android.Content.Intent intent)
        {
            foreach (var a in Answerers.ToList()) if (a(intent) is var r && r != null) return r;
            return null;
        }
    }
}
