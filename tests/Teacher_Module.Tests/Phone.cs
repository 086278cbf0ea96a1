using System;
using System.IO;
using System.Linq;
using Android;
using Android.Views;
using Android.Widget;
using Teacher_Module;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teacher_Module.Tests
{
    // A phone with a fresh data folder: a cold start of the app on the Android stand-in.
    sealed class Phone : IDisposable
    {
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));

        public Phone()
        {
            Host.DataDir = dataDir;
            Restart();
        }

        public void Restart() => Host.Start(typeof(Resource).Assembly);

        public T Screen<T>() => Assert.IsType<T>(Host.Top);

        public T View<T>(int id) where T : View => Host.Top.FindViewById<T>(id);

        public string Text(int id) => View<TextView>(id).Text;

        public void Dispose()
        {
            if (Directory.Exists(dataDir))
            {
                Directory.Delete(dataDir, true);
            }
        }
    }
}
