/*
 * Shows the logged-in user's events page in a WebView with JavaScript enabled. OnCreate reads the
 * user from the loggedUserDetails JSON extra and keeps the raw string in loggedUserdetails. It
 * then builds the address from the base url, the events path and the userid of the first info
 * entry.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Teacher_Module.JsonServ;
using Newtonsoft.Json;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Events")]
    public class Events : Activity
    {
        #region variables
        string eventUrl;
        WebView webEvent;
        UserLogin userDetails;
        public string loggedUserdetails { get; private set; }
        #endregion

        #region event

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            this.loggedUserdetails = this.Intent.GetStringExtra("loggedUserDetails");
            userDetails = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.loggedUserdetails);

            SetContentView(Resource.Layout.Events);
            webEvent = this.FindViewById<WebView>(Resource.Id.StudentEvents);
            
            webEvent.Settings.JavaScriptEnabled = true;

            Constants constant = new Constants();
            // The userid is appended as text with no separator, so any separator has to come from
            // the end of stWebEvent itself.
            this.eventUrl = constant.url + constant.stWebEvent + this.userDetails.info[0].userid.ToString();

            webEvent.LoadUrl(this.eventUrl);

        }

        #endregion
    }
}
