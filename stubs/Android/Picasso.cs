// Stand-in for Square.Picasso: fetches the image at the address into the view (a null address leaves it empty).
using System;
using System.Net;
using Android.Content;
using Android.Widget;

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        public static Picasso With(Context context) => new Picasso();

        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    public class RequestCreator : Java.Lang.Object
    {
        readonly string path;

        internal RequestCreator(string path)
        {
            this.path = path;
        }

        public void Into(ImageView target)
        {
            // An empty path returns quietly here; Picasso's load throws for an empty path.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            var client = new WebClient();
            client.DownloadDataCompleted += (sender, e) =>
                target.Image = path + (e.Error != null ? " (not loaded: " + e.Error.Message + ")" : " (" + e.Result.Length + " bytes)");
            client.DownloadDataAsync(new Uri(path));
        }
    }
}
