/*
 * Lists a school's profile and shows its picture. OnCreate reads the logged-in user and the school
 * data from JSON intent extras. It turns each school entry into seven labelled text rows for a
 * simple list. It then hands the URL from the schoolProfilePic extra to Picasso, which loads the
 * image into the ImageView.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ.student;
using Teacher_Module.JsonServ;
using Square.Picasso;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "School Profile")]
    public class SchoolProfile : Activity
    {
        #region variables
        ListView stSchoolProfile;
        UserLogin loggedUser;
        JsonServ.student.SchoolProfile serverResponse;
        ImageView schoolProfilePic;
        /// <summary>
        /// Rows for the list, filled once in OnCreate in display order.
        /// </summary>
        List<string> schoolDetails = new List<string>();
        #endregion

        #region event

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SchoolProfile);

            schoolProfilePic = FindViewById<ImageView>(Resource.Id.schoolProfilePic);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(this.Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<JsonServ.student.SchoolProfile>(this.Intent.GetStringExtra("profileData"));

            stSchoolProfile = this.FindViewById<ListView>(Resource.Id.stSchoolProfile);

            
            // Each info entry adds seven rows, so one school gives rows 0 to 6, and two schools
            // give 14 rows with the second school starting at row 7.
            foreach (var item in serverResponse.info)
            {
                schoolDetails.Add("Name : " + item.name);
                schoolDetails.Add("Landmark : " + item.landmark);
                schoolDetails.Add("Address : " + item.address);
                schoolDetails.Add("Email : " + item.email);
                schoolDetails.Add("Principle's Contact : " + item.school_contact);
                schoolDetails.Add("Emergency Contact : " + item.emer_contact);
                schoolDetails.Add("About : " + item.description);
            }

            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, schoolDetails))
            {
                this.stSchoolProfile.Adapter = adapter;
            }

            // The picture URL arrives as its own extra, separate from the profileData JSON.
            string url = this.Intent.GetStringExtra("schoolProfilePic");

            // Picasso fetches the image and sets it asynchronously, after OnCreate has returned.
            Square.Picasso.Picasso.With(this).Load(url).Into(schoolProfilePic);
        }

        #endregion
    }
}
