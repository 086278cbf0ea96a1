// Stand-in for Mono.Android's Android.Webkit: a WebView that fetches its page.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : View
    {
        internal string Page;

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        /// <summary>
        /// Keeps only the page's text with the tags stripped; JavaScriptEnabled has no effect here.
        /// </summary>
        public void LoadUrl(string url)
        {
            Url = url;
            var client = new WebClient();
            client.DownloadStringCompleted += (sender, e) =>
                Page = e.Error != null ? "Web page not available: " + e.Error.Message : WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(e.Result, "<[^>]*>", " "), @"\s+", " ").Trim());
            client.DownloadStringAsync(new Uri(url));
        }
    }
}
