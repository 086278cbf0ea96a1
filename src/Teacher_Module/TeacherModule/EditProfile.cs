/*
 * Shows the teacher's profile in editable fields, checks that none is blank and posts the edited
 * values to the profile-update endpoint. OnCreate fills the fields from a ProfileView JSON passed
 * by the caller and reads the login JSON for the userid and email. The save handler validates the
 * fields in a fixed order, stops at the first blank one, then sends the request behind a
 * non-cancellable progress dialog. The completion handler parses the reply as a ProfileView on the
 * UI thread, toasts its message, goes back on success and then dismisses the dialog.
 */
using System;
using System.Text;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;
using Square.Picasso;
using Newtonsoft.Json;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Net;
using System.Collections.Specialized;
using Android.Graphics;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Profile Updation", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class EditProfile : Activity
    {

        EditText name;
        EditText fatherName;
        EditText address;
        EditText contactNumber;
        EditText email;
        EditText mobile;
        ProfileView viewProfile;
        UserLogin loginDetails;
        Button btnupdate;
        Button btncancel;
        ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //for layout
            SetContentView(Resource.Layout.mEditProfile);

            // Both extras must be present and parse, since the code below indexes info[0]
            // directly.
            viewProfile = JsonConvert.DeserializeObject<ProfileView>(Intent.GetStringExtra("profileData"));
            loginDetails = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            //taking control in variables with id
            name = FindViewById<EditText>(Resource.Id.mEdName);
            fatherName = FindViewById<EditText>(Resource.Id.mEdfatherName);
            address = FindViewById<EditText>(Resource.Id.mEdaddress);
            contactNumber = FindViewById<EditText>(Resource.Id.mEdconNumber);
            email = FindViewById<EditText>(Resource.Id.mEdemail);
            mobile = FindViewById<EditText>(Resource.Id.mEdmobile);
            btnupdate = FindViewById<Button>(Resource.Id.mEditsave);
            btncancel = FindViewById<Button>(Resource.Id.mEditcancel);

            //setting data using variables
            name.Text = viewProfile.info[0].name;
            // These fields, like name above, are filled from the first profile entry, so a field
            // left untouched is sent back with its loaded value.
            fatherName.Text = viewProfile.info[0].fathername;
            address.Text = viewProfile.info[0].address;
            contactNumber.Text = viewProfile.info[0].contactNumber;
            email.Text = viewProfile.info[0].email;
            mobile.Text = viewProfile.info[0].mobile;

            //for edit Cancel
            btncancel.Click += Btncancel_Click;

            //for edit save
            btnupdate.Click += Btnupdate_Click;
        }

        private void Btnupdate_Click(object sender, EventArgs e)
        {
            // Fields are checked in screen order after trimming, so a value of only spaces is
            // blank; if both address and mobile are empty, only the address message shows. Unlike
            // the password screen, no field is cleared on failure.
            if (name.Text.Trim() == "")
            {
                Toast.MakeText(this, "Name field can't be left blank.", ToastLength.Short).Show();
                return;
            }
            else
            {
                if (fatherName.Text.Trim() == "")
                {
                    Toast.MakeText(this, "Please mention the father's name.", ToastLength.Short).Show();
                    return;
                }
                else
                {
                    if (address.Text.Trim() == "")
                    {
                        Toast.MakeText(this, "Fill up the address first.", ToastLength.Short).Show();
                        return;
                    }
                    else
                    {
                        if (contactNumber.Text.Trim() == "")
                        {
                            Toast.MakeText(this, "Provide the contact number.", ToastLength.Short).Show();
                            return;
                        }
                        else
                        {
                            // The email field must be non-blank to pass, though the email sent
                            // below is taken from the login details.
                            if (email.Text.Trim() == "")
                            {
                                Toast.MakeText(this, "Provide a valid email.", ToastLength.Short).Show();
                                return;
                            }
                            else
                            {
                                if (mobile.Text.Trim() == "")
                                {
                                    Toast.MakeText(this, "Provide the mobile number.", ToastLength.Short).Show();
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            NameValueCollection nvc = new NameValueCollection();
            nvc["userid"] = loginDetails.info[0].userid.ToString();
            // Comes from the login details, not from the email field on this form.
            nvc["email"] = loginDetails.info[0].email;
            // Values are sent untrimmed, exactly as typed, even though validation checked trimmed
            // text.
            nvc["name"] = name.Text;
            nvc["fatherName"] = fatherName.Text;
            nvc["address"] = address.Text;
            nvc["contact"] = contactNumber.Text;
            nvc["mobile"] = mobile.Text;

            Constants constants = new Constants();

            var uri = constants.url + constants.teacherUpdateProfile;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient wc = new WebClient();
            wc.UploadValuesCompleted += UpdateClient_UploadValuesCompleted;
            // Returns at once; the reply is handled in UpdateClient_UploadValuesCompleted.
            wc.UploadValuesAsync(new Uri(uri), "POST", nvc);
        }

        private void UpdateClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    // The update reply is read with the same ProfileView shape as the profile
                    // data; only success and msg are used.
                    ProfileView updateResp = JsonConvert.DeserializeObject<ProfileView>(Encoding.UTF8.GetString(e.Result));

                    if (updateResp.success == "true")
                    {
                        Toast.MakeText(this, updateResp.msg, ToastLength.Short).Show();
                        // Closes the form after the success message; on failure the form stays
                        // open with the edits intact.
                        OnBackPressed();
                    }
                    else
                    {
                        Toast.MakeText(this, updateResp.msg, ToastLength.Short).Show();
                    }

                });

                // Queued after the handling lambda, so the dialog closes after the reply is
                // processed, including on transport errors.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception webex)
            {
                Toast.MakeText(this, webex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        private void Btncancel_Click(object sender, System.EventArgs e)
        {
            // Discards the edits; nothing is sent.
            OnBackPressed();
        }
    }
}
