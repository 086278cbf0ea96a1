/*
 * Takes a piece of school work typed by a teacher and POSTs it for one class. The class id and
 * title arrive as intent extras from the class list screen, along with the logged-in user as JSON.
 * Submit refuses blank text, shows a non-cancellable progress dialog and sends the request. The
 * completion handler shows the server's msg on the UI thread and goes back on success. Cancel just
 * goes back.
 */
using System;
using System.Collections.Specialized;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Teacher_Module.JsonServ.teacher;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using System.Net;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "School Work", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class SchoolWorkSub : Activity
    {
        #region variablles
        private UserLogin loginresponse;
        private ProgressDialog pd;
        private Button submit, cancel;
        private EditText schoolwork;
        #endregion

        #region event
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SchoolWorkSub);

            schoolwork = this.FindViewById<EditText>(Resource.Id.schoolworkET);
            submit = this.FindViewById<Button>(Resource.Id.schoolworkSub);
            cancel = this.FindViewById<Button>(Resource.Id.schoolworkCancel);

            submit.Click += new EventHandler(this.Submit_Click);
            cancel.Click += new EventHandler(this.Cancel_Click);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Goes through OnBackPressed, so cancelling behaves the same as pressing the back
            // button.
            this.OnBackPressed();
        }

        private void Submit_Click(object sender, EventArgs e)
        {

            // Trim makes text made only of spaces count as empty, so nothing is sent and no dialog
            // is shown.
            if (schoolwork.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter the homework first", ToastLength.Long).Show();
                return;
            }


            // Parsed again on each submit rather than once in OnCreate.
            loginresponse = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.Intent.GetStringExtra("loggedUserDetails"));

            NameValueCollection schoolworkParameter = new NameValueCollection();
            schoolworkParameter["userid"] = loginresponse.info[0].userid.ToString();
            schoolworkParameter["email"] = loginresponse.info[0].email;

            // The untrimmed text is sent, so leading and trailing spaces reach the server.
            schoolworkParameter["homework"] = schoolwork.Text.ToString();
            // Both classId and title were put into the intent by SchoolWork's list click.
            schoolworkParameter["classId"] = this.Intent.GetStringExtra("classId");
            schoolworkParameter["title"] = this.Intent.GetStringExtra("title");

            Constants constant = new Constants();
            string schoolworkUrl = constant.url + constant.teacherSubSchoolwork;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient schoolworkClient = new WebClient();
            schoolworkClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(this.ConnectClient_UploadValuesCompleted);
            schoolworkClient.UploadValuesAsync(new Uri(schoolworkUrl), "POST", schoolworkParameter);
        }

        private void ConnectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    // Parsed into the ChangePassword reply type, which is used here only for its
                    // success and msg fields.
                    JsonServ.teacher.ChangePassword schoolworkResult = JsonConvert.DeserializeObject<JsonServ.teacher.ChangePassword>(Encoding.UTF8.GetString(e.Result));

                    if (schoolworkResult.success=="true")
                    {
                        Toast.MakeText(this, schoolworkResult.msg, ToastLength.Short).Show();

                        // Leaves the screen only on success; on failure the typed text stays for
                        // another try.
                        this.OnBackPressed();
                    }
                    else
                    {
                        Toast.MakeText(this, schoolworkResult.msg, ToastLength.Short).Show();                        
                    }

                });
                // Queued after the first action, so the dialog is dismissed whether the reply was
                // an error, a success or a failure.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }




        #endregion
    }
}
