/*
 * Collects the current password and a new password typed twice, checks them locally and posts them
 * with the teacher's userid and email to the change-password endpoint. The checks run in a fixed
 * order and stop at the first failure, toasting a message and clearing entry fields. Only when all
 * checks pass is the request sent, behind a non-cancellable progress dialog. The completion
 * handler parses the reply on the UI thread, toasts the server message, goes back on success and
 * then dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Password Management", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class ChangePassword : Activity
    {
        UserLogin loginDetails;
        Button btnchangePassword, btnCancel;
        EditText txtOldPassword, txtNewPassword, txtConfirmPassword;
        ProgressDialog pd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.ChangePassword);

            // Only its first info entry is used, for the userid and email sent with the request.
            loginDetails = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            btnchangePassword = FindViewById<Button>(Resource.Id.btnChangePass);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancelPass);
            txtOldPassword = FindViewById<EditText>(Resource.Id.etCurPass);
            txtNewPassword = FindViewById<EditText>(Resource.Id.etNewPass);
            txtConfirmPassword = FindViewById<EditText>(Resource.Id.etConfirmPass);

            btnCancel.Click += BtnCancel_Click;

            btnchangePassword.Click += BtnchangePassword_Click;
        }

        private void BtnchangePassword_Click(object sender, EventArgs e)
        {
            // Text is trimmed before each check, so an entry of only spaces counts as blank.
            if (txtOldPassword.Text.Trim() == "")
            {
                Toast.MakeText(this, "Specify your Currennt Password.", ToastLength.Short).Show();
                // When the current password is blank, only the two new-password fields are
                // cleared; every later failure clears all three.
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                return;
            }
            else
            {
                if (txtNewPassword.Text.Trim() == "")
                {
                    Toast.MakeText(this, "Specify your new password.", ToastLength.Short).Show();
                    txtOldPassword.Text = "";
                    txtNewPassword.Text = "";
                    txtConfirmPassword.Text = "";
                    return;
                }
                else
                {
                    if (txtConfirmPassword.Text.Trim() == "")
                    {
                        Toast.MakeText(this, "Confirm the new password.", ToastLength.Short).Show();
                        txtOldPassword.Text = "";
                        txtNewPassword.Text = "";
                        txtConfirmPassword.Text = "";
                        return;
                    }
                    else
                    {
                        // Compared after trimming, so "abc " and "abc" count as matching.
                        if (txtNewPassword.Text.Trim() != txtConfirmPassword.Text.Trim())
                        {
                            Toast.MakeText(this, "Password re-entered doesn't match with new password.", ToastLength.Short).Show();
                            txtOldPassword.Text = "";
                            txtNewPassword.Text = "";
                            txtConfirmPassword.Text = "";
                            return;
                        }
                    }
                }
            }

            NameValueCollection nvc = new NameValueCollection();
            nvc["userid"] = loginDetails.info[0].userid.ToString();
            nvc["email"] = loginDetails.info[0].email;
            // The current password is sent untrimmed, as typed, while the new one is trimmed; for
            // example, " pw1 " goes out as " pw1 " for oldpassword but as "pw1" for newpassword.
            nvc["oldpassword"] = txtOldPassword.Text;
            nvc["newpassword"] = txtNewPassword.Text.Trim();

            Constants constants = new Constants();

            var uri = constants.url + constants.teacherChangePassword;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient wc = new WebClient();
            wc.UploadValuesCompleted += UpdateClient_UploadValuesCompleted;
            // Returns at once; the result comes back in UpdateClient_UploadValuesCompleted.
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

                    JsonServ.teacher.ChangePassword passwordResp = JsonConvert.DeserializeObject<JsonServ.teacher.ChangePassword>(Encoding.UTF8.GetString(e.Result));

                    // Only the exact string "true" counts as success; the server message is
                    // toasted either way.
                    if (passwordResp.success == "true")
                    {
                        Toast.MakeText(this, passwordResp.msg, ToastLength.Short).Show();
                        // Leaves this screen after a successful change, so the fields are not
                        // cleared here.
                        OnBackPressed();
                    }
                    else
                    {
                        Toast.MakeText(this, passwordResp.msg, ToastLength.Short).Show();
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

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Acts like the back button: it closes the screen without sending anything.
            OnBackPressed();
        }
    }
}
