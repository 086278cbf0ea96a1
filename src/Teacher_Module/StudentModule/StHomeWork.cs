/*
 * Shows homework entries from the "profileData" JSON extra, one three-line row per entry with
 * date, subject title and description, under the school picture loaded from the "schoolProfilePic"
 * URL. The list is built once in OnCreate and can't be edited.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;
using Square.Picasso;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Home Work")]
    public class StHomeWork : Activity
    {
        private UserLogin loggedUser;
        private HomeWork serverResponse;
        List<string> workDetails = new List<string>();
        private ListView stHomeWork;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StHomeWork);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            // Both keys must be supplied by the starting activity; the list is built only from
            // profileData.
            serverResponse = JsonConvert.DeserializeObject<HomeWork>(Intent.GetStringExtra("profileData"));

            stHomeWork = FindViewById<ListView>(Resource.Id.StHomeWork);

            var image = FindViewById<ImageView>(Resource.Id.stWork);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);

            foreach (Info.student.HomeWork data in serverResponse.info)
            {
                // The entry's title field is what the row labels as the subject.
                string workDetail = "Date: " + data.datehome + "\nSubject : " + data.title + "\nHome Work : " + data.description;
                workDetails.Add(workDetail);
            }
            var adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, workDetails);
            stHomeWork.Adapter = adapterOn;

        }
    }
}
