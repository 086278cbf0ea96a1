/*
 * Shows the logged-in user's greetings page in a WebView with JavaScript enabled. OnCreate parses
 * the loggedUserDetails JSON extra, keeps the raw string, and loads the address built from the
 * base url, the greetings path and the first info entry's userid.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Greetings")]
    public class Greetings : Activity
    {
        #region variables
        UserLogin userDetails;
        WebView webGreeting;
        string greetingUrl;
        public string loggedUserdetails { get; private set; }
        #endregion

        #region event

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.loggedUserdetails = this.Intent.GetStringExtra("loggedUserDetails");
            userDetails = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.loggedUserdetails);

            SetContentView(Resource.Layout.Greetings);

            webGreeting = this.FindViewById<WebView>(Resource.Id.StudentGreeting);

            webGreeting.Settings.JavaScriptEnabled = true;

            Constants constant = new Constants();
            // The id is joined directly onto stWebGreetings with nothing in between, so the path
            // constant decides how the id is separated.
            this.greetingUrl = constant.url + constant.stWebGreetings + this.userDetails.info[0].userid.ToString();

            webGreeting.LoadUrl(this.greetingUrl);
        }

        #endregion
    }
}
