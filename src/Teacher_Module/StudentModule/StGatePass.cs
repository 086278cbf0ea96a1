/*
 * Lists the student's gate passes from the "profileData" JSON extra, one two-line row per pass
 * with its generation date and OTP. It also loads the school picture from the "schoolProfilePic"
 * URL into the header image with Picasso.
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
    [Activity(Label = "Gate Pass")]
    public class StGatePass : Activity
    {

        List<string> passDetails = new List<string>();
        private ListView stGatePass;
        private UserLogin loggedUser;
        /// <summary>
        /// Deserialized once in OnCreate; nothing refreshes it while the activity is open.
        /// </summary>
        private GatePass serverResponse;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StGatePass);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<GatePass>(Intent.GetStringExtra("profileData"));

            stGatePass = FindViewById<ListView>(Resource.Id.StGatePass);
            // Rows keep the order of serverResponse.info; an empty info array gives an empty list
            // rather than an error.
            foreach (Info.student.GatePass data in serverResponse.info)
            {
                
                passDetails.Add("Date : "+ data.date_generation + "\nOTP : " + data.otp);
            }
            using (ArrayAdapter<string> adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, passDetails))
            {
                stGatePass.Adapter = adapterOn;
            }
            var image = FindViewById<ImageView>(Resource.Id.stPass);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);
        }
    }
}
