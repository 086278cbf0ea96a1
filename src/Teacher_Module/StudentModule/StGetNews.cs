/*
 * Displays news items passed in as JSON in the "profileData" extra, each as a row with its date
 * and then its body on a second line, beneath the school picture loaded by Picasso. Nothing is
 * fetched here, because the caller supplies all the data.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Square.Picasso;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "News")]
    public class StGetNews : Activity
    {
        List<string> newsDetails = new List<string>();
        private ListView stNews;
        private UserLogin loggedUser;
        private GetNews serverResponse;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StGetNews);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<GetNews>(Intent.GetStringExtra("profileData"));

            // The ListView id StNews and the ImageView id stNews differ only in case and are
            // separate resource ids.
            stNews = FindViewById<ListView>(Resource.Id.StNews);

            var image = FindViewById<ImageView>(Resource.Id.stNews);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);

            foreach (Info.student.GetNews user in serverResponse.info)
            {
                // Row order follows serverResponse.info exactly; nothing here sorts by date.
                string newsDetail = "Time : " + user.newsDate + "\nNews : " + user.newsbody;
                newsDetails.Add(newsDetail);
            }
            var adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, newsDetails);
            stNews.Adapter = adapterOn;
        }
    }
}
