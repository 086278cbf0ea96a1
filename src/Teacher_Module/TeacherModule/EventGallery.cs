/*
 * Opens the teacher's event gallery as a web page. It reads the login JSON from the launching
 * intent and loads a URL built from the configured base address, the event path and the teacher's
 * userid into a WebView with JavaScript enabled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;
using System;
using Teacher_Module.JsonServ;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Event Gallery", Theme = "@android:style/Theme.Black.NoTitleBar")]
    public class EventGallery : Activity
    {
        WebView webEvent;
        String eventUrl;
        UserLogin userDetails;
        public string loggedUserdetails { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            loggedUserdetails = Intent.GetStringExtra("loggedUserDetails");
            userDetails = JsonConvert.DeserializeObject<UserLogin>(loggedUserdetails);
            SetContentView(Resource.Layout.EventWebActivity);

            webEvent = FindViewById<WebView>(Resource.Id.eventWebView);
            webEvent.Settings.JavaScriptEnabled = true;

            Constants constants = new Constants();
            // The userid is appended directly with no separator, so the event path constant must
            // end just before the id.
            eventUrl = constants.url + constants.teacherEvent + userDetails.info[0].userid.ToString();

            webEvent.LoadUrl(eventUrl);
        }
    }
}
