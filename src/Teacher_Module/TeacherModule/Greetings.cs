/*
 * Opens the teacher's greetings page in a WebView with JavaScript enabled. The URL is built from
 * the configured base address, the greetings path and the userid taken from the login JSON in the
 * launching intent.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;
using System;
using Teacher_Module.JsonServ;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Greetings", Theme = "@android:style/Theme.Black.NoTitleBar")]
    public class Greetings : Activity
    {
        UserLogin userDetails;
        Android.Webkit.WebView webGreeting;
        String greetingUrl;
        public string loggedUserdetails { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            loggedUserdetails = Intent.GetStringExtra("loggedUserDetails");
            userDetails = JsonConvert.DeserializeObject<UserLogin>(loggedUserdetails);
            SetContentView(Resource.Layout.GreetingsWeb);

            webGreeting = FindViewById<Android.Webkit.WebView>(Resource.Id.greetingsWebView);
            webGreeting.Settings.JavaScriptEnabled = true;

            Constants constants = new Constants();

            // The userid is appended with no separator, so the greetings path constant must end
            // just before the id.
            greetingUrl = constants.url + constants.teacherGreetings + userDetails.info[0].userid.ToString();

            webGreeting.LoadUrl(greetingUrl);
        }
    }
}
