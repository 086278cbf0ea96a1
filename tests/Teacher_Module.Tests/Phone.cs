using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.Views;
using Android.Widget;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Host = Android.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teacher_Module.Tests
{
    // A school server with fresh data on a free loopback port, and a phone with a fresh data folder
    // on which the app has just been started.
    sealed class Phone : IDisposable
    {
        public const string Anita = "anita.rao@pelvonia.school", Vikram = "vikram.sen@pelvonia.school", Riya = "riya.sharma@pelvonia.school", Arjun = "arjun.mehta@pelvonia.school";
        /// <summary>
        /// Login looks here only when no password is given, so an unlisted email with a null
        /// password throws KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<string, string> passwords = new Dictionary<string, string>
        {
            [Anita] = "anita123", [Vikram] = "vikram123", [Riya] = "riya123", [Arjun] = "arjun123"
        };

        /// <summary>
        /// Each phone gets its own folder, so a saved login never carries over from an earlier
        /// test. Dispose deletes it.
        /// </summary>
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Port 0 lets the OS choose a free port. The real address is known only after start.
        /// </summary>
        readonly WebApplication server = SchoolServer.Program.Create(new[] { "--urls", "http://127.0.0.1:0" });
        WebApplication other;

        public Phone()
        {
            // The start runs on the thread pool and is waited on, which keeps the constructor
            // synchronous.
            Task.Run(() => server.StartAsync()).Wait();
            // This must come after the start, because Urls holds the chosen port only then. It
            // must also come before Restart so the app sees the address. The trailing slash lets
            // relative paths be appended.
            Environment.SetEnvironmentVariable("SCHOOL_SERVER_URL", server.Urls.First() + "/");
            Host.DataDir = dataDir;
            // Host is static and shared by all tests, which is why parallel runs are turned off.
            // Toasts and leaked windows from the previous phone are cleared here.
            Host.Toasts.Clear();
            Host.LeakedWindows.Clear();
            Restart();
        }

        public void Restart() => Host.Start(typeof(Resource).Assembly);

        // Points the app at a server on another free loopback port that answers every request with this body.
        public void AnswerEveryRequestWith(string body)
        {
            other = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            // Run ends the pipeline, so every path and method gets this same body.
            other.Run(c => c.Response.WriteAsync(body));
            Task.Run(() => other.StartAsync()).Wait();
            Environment.SetEnvironmentVariable("SCHOOL_SERVER_URL", other.Urls.First() + "/");
        }

        public Phone Login(string email, string password = null)
        {
            Type(Resource.Id.editUsername, email);
            Type(Resource.Id.editPassword, password ?? passwords[email]);
            Tap(Resource.Id.btnLogin);
            return this;
        }

        // Logs out with that menu's tile, starts the app again and logs in as another user.
        public Phone SwitchTo(int logout, string email)
        {
            Tap(logout);
            Restart();
            return Login(email);
        }

        public T Screen<T>() => Assert.IsType<T>(Host.Top);

        public T View<T>(int id) where T : View => Host.Top.FindViewById<T>(id);

        public string Text(int id) => View<TextView>(id).Text;

        public void Type(int id, string text) => View<TextView>(id).Text = text;

        public void Tap(int id)
        {
            // PerformClick is false when the view has no click handler, so a dead tile fails here.
            // Pump then runs the work the click posted.
            Assert.True(View<View>(id).PerformClick());
            Host.Pump();
        }

        public void Item(int listId, int position)
        {
            var list = View<ListView>(listId);
            // The position is passed as both position and row id.
            Assert.True(list.PerformItemClick(list.GetChildAt(position), position, position));
            Host.Pump();
        }

        public void Back()
        {
            Host.Top.OnBackPressed();
            Host.Pump();
        }

        // Each row of the list as its texts joined by " | ".
        public List<string> Rows(int listId)
        {
            var list = View<ListView>(listId);
            // Only the child views the list currently holds are read.
            return Enumerable.Range(0, list.ChildCount).Select(i => string.Join(" | ", Texts(list.GetChildAt(i)))).ToList();
        }

        static IEnumerable<string> Texts(View view) => view is ViewGroup group
            ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Texts(group.GetChildAt(i)))
            : view is TextView text ? new[] { text.Text } : new string[0];

        // The toasts shown since the last call.
        public List<string> Toasts()
        {
            var shown = Host.Toasts.ToList();
            Host.Toasts.Clear();
            return shown;
        }

        public void Dispose()
        {
            Task.Run(() => server.StopAsync()).Wait();
            // other exists only after AnswerEveryRequestWith.
            if (other != null)
            {
                Task.Run(() => other.StopAsync()).Wait();
            }
            // The app may never have written to the folder.
            if (Directory.Exists(dataDir))
            {
                Directory.Delete(dataDir, true);
            }
            // Each screen that was closed dismissed its dialogs.
            Assert.Empty(Host.LeakedWindows);
        }
    }
}
