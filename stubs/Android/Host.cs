// Stand-in for the Android host (not an Android API): starts the app's MainLauncher activity, keeps the
// activity stack, runs the main thread's looper, and records the toasts, the open dialog and the windows that
// dialogs left behind when their activity was destroyed.
// The console device and the tests drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

namespace Android
{
    public static class Host
    {
        static readonly List<Activity> stack = new List<Activity>();
        internal static MainLooper Looper;
        static Assembly app;

        public static string DataDir = Path.Combine(AppContext.BaseDirectory, "data");
        public static readonly List<string> Toasts = new List<string>();
        public static Dialog Dialog { get; internal set; }
        internal static readonly HashSet<Dialog> Windows = new HashSet<Dialog>();
        public static readonly List<string> LeakedWindows = new List<string>();
        public static Activity Top => stack.LastOrDefault();

        // A cold start of the app on the calling thread, which becomes its main thread.
        public static void Start(Assembly application)
        {
            app = application;
            stack.Clear();
            Dialog = null;
            Windows.Clear();
            Looper = new MainLooper();
            SynchronizationContext.SetSynchronizationContext(Looper);
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Launch(new Intent(Application.Context, launcher));
            Pump();
        }

        // Runs the main thread until nothing is queued or outstanding, and for at least the given time.
        public static void Pump(double seconds = 0) => Looper.Run(DateTime.UtcNow.AddSeconds(seconds));

        public static int IdOf(string name) => (int?)Resource("Id").GetField(name)?.GetValue(null) ?? 0;

        public static string NameOf(string kind, int value) =>
            Resource(kind).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == value)?.Name;

        static Type Resource(string kind) => app.GetTypes().Single(t => t.Name == kind && t.DeclaringType?.Name == "Resource");

        internal static void Toast(string text)
        {
            lock (Toasts) Toasts.Add(text);
        }

        internal static void Launch(Intent intent)
        {
            var running = stack.FirstOrDefault(a => a.GetType() == intent.Component);
            if (running != null && intent.Flags.HasFlag(ActivityFlags.ReorderToFront))
            {
                stack.Remove(running);
                stack.Add(running);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            stack.Add(activity);
            // Here OnCreate runs inside the launching call. On Android the new activity is created
            // later, after the caller's current callback returns.
            activity.OnCreate(null);
        }

        internal static void Finish(Activity activity)
        {
            if (stack.Remove(activity))
            {
                // Here OnDestroy runs at once. On Android it comes later, after the activity has
                // stopped.
                activity.OnDestroy();
                // The activity is destroyed after the work already queued on the main thread, and a dialog
                // that it shows then and has not dismissed, even if hidden, leaks its window.
                Looper.Post(_ => LeakedWindows.AddRange(Windows.Where(w => w.Owner == activity).Select(w => w.ToString())), null);
            }
        }

        internal static void FinishAll()
        {
            while (stack.Count > 0)
            {
                Finish(Top);
            }
        }
    }

    // The main thread's looper: RunOnUiThread posts to it and WebClient completions reach it as the
    // thread's SynchronizationContext, which also counts their outstanding operations.
    sealed class MainLooper : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly int threadId = Environment.CurrentManagedThreadId;
        int outstanding;

        internal bool OnMainThread => Environment.CurrentManagedThreadId == threadId;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void OperationStarted() => Interlocked.Increment(ref outstanding);

        public override void OperationCompleted() => Interlocked.Decrement(ref outstanding);

        internal void Run(DateTime until)
        {
            while (true)
            {
                bool waiting = Volatile.Read(ref outstanding) > 0 || DateTime.UtcNow < until;
                if (queue.TryTake(out var work, waiting ? 50 : 0))
                {
                    work();
                }
                else if (!waiting)
                {
                    return;
                }
            }
        }
    }
}
