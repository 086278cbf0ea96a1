/*
 * Shows the first profile record from the "profileData" JSON the menu passes in, filling six text
 * fields with name, father's name, address, contact number, email and mobile. The OK button acts
 * like the back key and returns to the previous screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Profile",Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class MyProfile : Activity
    {
        ProfileView viewProfile;
        UserLogin loginDetails;
        private EditText name;
        private EditText fatherName;
        private EditText address;
        private EditText contactNumber;
        private EditText email;
        private EditText mobile;
        private Button btnOk;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.myprofile);
            // Every field below reads info[0], so the reply must contain at least one profile
            // entry.
            viewProfile = JsonConvert.DeserializeObject<ProfileView>(Intent.GetStringExtra("profileData"));
            loginDetails = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            name = FindViewById<EditText>(Resource.Id.name);
            fatherName = FindViewById<EditText>(Resource.Id.fatherName);
            address = FindViewById<EditText>(Resource.Id.address);
            contactNumber = FindViewById<EditText>(Resource.Id.contactNumber);
            email = FindViewById<EditText>(Resource.Id.email);
            mobile = FindViewById<EditText>(Resource.Id.mobile);
            btnOk = FindViewById<Button>(Resource.Id.btnOk);
            btnOk.Click += BtnOk_Click;

            // The text is set after the views are found, so the id lookups above must succeed
            // first.
            name.Text = viewProfile.info[0].name;
            fatherName.Text = viewProfile.info[0].fathername;
            address.Text = viewProfile.info[0].address;
            contactNumber.Text = viewProfile.info[0].contactNumber;
            email.Text = viewProfile.info[0].email;
            mobile.Text = viewProfile.info[0].mobile;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Uses the standard back handling, which by default finishes this activity and reveals
            // the menu.
            OnBackPressed();
        }
    }
}
