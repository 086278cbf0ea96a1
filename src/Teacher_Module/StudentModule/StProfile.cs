/*
 * Lets the student edit their profile. Fields are prefilled from the first entry of the
 * "profileData" JSON extra, and the submit button validates six of them, then posts all eight with
 * the user's id, email and role to the edit-profile endpoint. A non-cancelable progress dialog
 * covers the request. The completion handler shows the server's message on the UI thread and
 * returns to the previous screen when success is 1.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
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
    [Activity(Label = "Profile Management")]
    public class StProfile : Activity
    {

        /// <summary>
        /// Eight editable fields; only the first six must be filled before submitting.
        /// </summary>
        EditText stName;
        EditText stFatherName;
        EditText stAddress;
        EditText stCity;
        EditText stPinCode;
        EditText stContact;
        EditText stMother;
        EditText stAdhar;
        Button stEProfileSub;
        private UserLogin loggedUser;
        private StudentProfile serverResponse;
        private ProgressDialog pd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StProfile);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<StudentProfile>(Intent.GetStringExtra("profileData"));

            stName = FindViewById<EditText>(Resource.Id.stName);
            stFatherName = FindViewById<EditText>(Resource.Id.stFatherName);
            stAddress = FindViewById<EditText>(Resource.Id.stAddress);
            stCity = FindViewById<EditText>(Resource.Id.stCity);
            stPinCode = FindViewById<EditText>(Resource.Id.stPinCode);
            stContact = FindViewById<EditText>(Resource.Id.stContact);
            stEProfileSub = FindViewById<Button>(Resource.Id.stEProfileSub);
            stMother = FindViewById<EditText>(Resource.Id.stMother);
            stAdhar = FindViewById<EditText>(Resource.Id.stAdhar);

            // Expects info to hold at least one entry; only info[0] is shown and edited.
            stName.Text = serverResponse.info[0].name;
            stFatherName.Text = serverResponse.info[0].fatherName;
            stAddress.Text = serverResponse.info[0].address;
            stCity.Text = serverResponse.info[0].city;
            stPinCode.Text = serverResponse.info[0].pinCode;
            stContact.Text = serverResponse.info[0].contact;
            stMother.Text = serverResponse.info[0].motherName;
            stAdhar.Text = serverResponse.info[0].adharNumber;

            stEProfileSub.Click += StEProfileSub_Click;

            var image = FindViewById<ImageView>(Resource.Id.stProfile);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);
        }

        private void StEProfileSub_Click(object sender, EventArgs e)
        {
            // Checks run in field order and stop at the first empty one, so with both name and
            // city blank only "Enter Name" is shown.
            if (stName.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter Name", ToastLength.Short).Show();
                return;
            }
            if (stFatherName.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter Father Name", ToastLength.Short).Show();
                return;
            }
            if (stAddress.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter Address", ToastLength.Short).Show();
                return;
            }
            if (stCity.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter City/Distt", ToastLength.Short).Show();
                return;
            }
            if (stPinCode.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter Pin Code", ToastLength.Short).Show();
                return;
            }
            if (stContact.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter Contact Number", ToastLength.Short).Show();
                return;
            }

            // Validation trims the text, but the values are posted as typed, including any
            // surrounding spaces.
            NameValueCollection parameters = new NameValueCollection();
            parameters["uid"] = loggedUser.info[0].userid.ToString();
            parameters["email"] = loggedUser.info[0].email;
            parameters["role"] = loggedUser.info[0].role;
            parameters["name"] = stName.Text;
            parameters["fatherName"] = stFatherName.Text;
            parameters["address"] = stAddress.Text;
            parameters["city"] = stCity.Text;
            parameters["pinCode"] = stPinCode.Text;
            parameters["contact"] = stContact.Text;
            // Mother's name and adhar number are not checked and may be sent empty; their server
            // keys use snake_case, unlike the other keys.
            parameters["mother_name"] = stMother.Text;
            parameters["adhar_no"] = stAdhar.Text;

            var constants = new Constants();
            // The endpoint path is appended to the shared base URL from Constants.
            string myServiceUri = constants.url + constants.stEditProfile;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            // Shown before the upload starts, so the user can't submit again while it is pending.
            pd.Show();

            WebClient EProfileClient = new WebClient();
            EProfileClient.UploadValuesCompleted += EProfileClient_UploadValuesCompleted;
            EProfileClient.UploadValuesAsync(new Uri(myServiceUri), "POST", parameters);
        }
        private void EProfileClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // A transport failure shows a generic message and keeps the form open, so the
                    // user can try again.
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    var result = Encoding.UTF8.GetString(e.Result);
                    // This local name shadows the serverResponse field, which still holds the
                    // profile loaded in OnCreate.
                    var serverResponse = JsonConvert.DeserializeObject<EditResponse>(result);
                    if (serverResponse.success == 1)
                    {
                        Toast.MakeText(this, serverResponse.msg, ToastLength.Short).Show();
                        // On success the activity steps back to the screen that opened it; on
                        // failure the form stays open with the server's msg shown.
                        OnBackPressed();
                    }
                    else
                        Toast.MakeText(this, serverResponse.msg, ToastLength.Short).Show();
                });
                // Runs after the handling lambda, so the dialog is dismissed in every branch,
                // including the early return on error.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception error)
            {
                Toast.MakeText(this, error.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }
    }
}
