/*
 * Shows the student's fee record read as JSON from the "profileData" Intent extra. The list has
 * one leading row with the total due, then one multi-line row per fee entry with student name,
 * date, title, description, amount and amount paid. Nothing is fetched from the server here.
 */
using System.Collections.Generic;
using System.ComponentModel;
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
    [Activity(Label = "Fee Details")]
    public class StFeeDetails : Activity
    {

        List<string> feeDetails = new List<string>();
        private ListView stFeeDetail;
        private UserLogin loggedUser;
        private FeeDetails serverResponse;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StFeeDetails);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<FeeDetails>(Intent.GetStringExtra("profileData"));

            stFeeDetail = FindViewById<ListView>(Resource.Id.StFeeDetail);
            var image = FindViewById<ImageView>(Resource.Id.stFee);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);

            // The due row is added first, so list position 0 is always the balance and fee entries
            // start at position 1.
            feeDetails.Add("Due Amount : " + serverResponse.due);
            foreach (Info.student.FeeDetails data in serverResponse.info)
            {
                // Fields are concatenated as they are; a null field prints as nothing after its
                // label.
                string feeInfo = "Student Name : " + data.studentName + "\nPayment Date : " + data.date + "\nFee : " + data.title + "\nFee Description : " + data.description + "\nFee Amount : " + data.amount + "\nAmount Paid : " + data.paid;
                feeDetails.Add(feeInfo);
            }
            ArrayAdapter<string> adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, feeDetails);
            stFeeDetail.Adapter = adapterOn;
        }
    }
}
