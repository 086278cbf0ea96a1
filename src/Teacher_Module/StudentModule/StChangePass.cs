using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using System;
using Android.Widget;
using System.Collections.Specialized;
using System.Net;
using Square.Picasso;
using Teacher_Module.JsonServ;
using Newtonsoft.Json;
using System.Text;

namespace Teacher_Module.StudentModule
{
    /// <summary>
    /// Changes the password of the logged-in user.
    /// </summary>
    [Activity(Label = "Password Management")]
    public class StChangePass : Activity
    {
        UserLogin loggedUser;

        EditText oldPass;
        EditText newPass;
        EditText confirmPass;

        Button stbuttonPass;

        private ProgressDialog pd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StChangePass);
            // The first info entry of this login JSON supplies uid, email and role for the
            // request.
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            oldPass = FindViewById<EditText>(Resource.Id.stOldPassEd);
            newPass = FindViewById<EditText>(Resource.Id.stNewPassEd);
            confirmPass = FindViewById<EditText>(Resource.Id.stConfirmPassEd);
            stbuttonPass = FindViewById<Button>(Resource.Id.stchangepass);
            stbuttonPass.Click += StbuttonPass_Click; ;

            // The school picture URL comes from the intent. Picasso loads it without blocking this
            // method.
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.imgstpassicon));

        }

        private void StbuttonPass_Click(object sender, EventArgs e)
        {
            // Checks run in order. The first one that fails shows its message, and nothing is
            // sent.
            if (oldPass.Text.Trim() == "")
            {
                Toast.MakeText(this, "Please enter the old Password", ToastLength.Short).Show();
            }
            else if (newPass.Text.Trim() == "")
            {
                Toast.MakeText(this, "Please enter the New Password", ToastLength.Short).Show();
                return;
            }
            else if (confirmPass.Text.Trim() == "")
            {
                Toast.MakeText(this, "Please reenter the New Password to Confirm it.", ToastLength.Short).Show();
            }
            else if (oldPass.Text.Trim() == newPass.Text.Trim())
            {
                // The old and new passwords are compared after trimming, so a change of spaces
                // alone counts as the same password.
                Toast.MakeText(this, "New Password can't be same as of Old Password", ToastLength.Short).Show();
            }
            else if (confirmPass.Text.Trim() != newPass.Text.Trim())
            {
                Toast.MakeText(this, "Password re entered doesn't match", ToastLength.Short).Show();
                // Both new-password fields are cleared on a mismatch. The old password stays.
                newPass.Text = "";
                confirmPass.Text = "";
            }
            else
            {
                //Everything checked out correctly
                WebClient chpass;
                NameValueCollection values = new NameValueCollection();
                values["uid"] = loggedUser.info[0].userid.ToString();
                values["email"] = loggedUser.info[0].email;
                values["role"] = loggedUser.info[0].role;
                // Trimmed values are sent, the same values the checks above compared.
                values["oldpassword"] = oldPass.Text.Trim();
                values["newpassword"] = newPass.Text.Trim();

                Constants C = new Constants();
                string url = C.url + C.stChangePass;

                pd = new ProgressDialog(this);
                pd.SetTitle("Requesting");
                pd.SetMessage("Please wait....");
                // The user can't dismiss the dialog, which blocks a second submit until the
                // response arrives.
                pd.SetCancelable(false);
                pd.Indeterminate = true;
                pd.Show();

                chpass = new WebClient();
                chpass.UploadValuesCompleted += ChangePassClient_UploadValuesCompleted;
                chpass.UploadValuesAsync(new Uri(url), "POST", values);
            }
        }

        private void ChangePassClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() => {
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    else
                    {
                        Teacher_Module.JsonServ.student.ChangePass serverResponse = JsonConvert.DeserializeObject<Teacher_Module.JsonServ.student.ChangePass>(Encoding.UTF8.GetString(e.Result));
                        // Success is numeric; 1 means the password changed. The server message is
                        // shown either way.
                        if (serverResponse.success == 1)
                        {
                            Toast.MakeText(this, serverResponse.msg, ToastLength.Long).Show();
                            // After success, this goes back to the previous screen.
                            this.OnBackPressed();
                        }
                        else
                        {
                            Toast.MakeText(this, serverResponse.msg, ToastLength.Long).Show(); ;
                        }
                    }

                });
                // Posted after the result action, so the dialog closes even on the error path.
                RunOnUiThread(() => { pd.Dismiss(); });
            }
            catch (Exception we)
            {
                Toast.MakeText(this, we.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

    }
}
