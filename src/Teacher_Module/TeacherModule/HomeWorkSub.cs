/*
 * Collects homework text for one class and posts it, with the teacher's id and email, to the
 * homework endpoint. The class id, subject title and serialized login come from the Intent extras
 * that Homework sets. Submit_Click checks the text, builds the form, shows a blocking progress
 * dialog and starts an asynchronous POST. ConnectClient_UploadValuesCompleted then shows the
 * server message and closes the screen on success.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Net;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Submit Home Work", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class HomeWorkSub : Activity
    {
        UserLogin loginresponse;
        ProgressDialog pd;
        Button submit, cancel;
        EditText homework;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.subhomework);
            homework = FindViewById<EditText>(Resource.Id.homeworkSubmit);
            submit = FindViewById<Button>(Resource.Id.submitHomeWork);
            cancel = FindViewById<Button>(Resource.Id.cancelHomeWork);
            submit.Click += Submit_Click;
            cancel.Click += Cancel_Click;
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }



        void Submit_Click(object sender, EventArgs e)
        {
            // Text made only of whitespace is rejected here, but the untrimmed text is what gets
            // sent.
            if (homework.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter the homework first", ToastLength.Long).Show();
                return;
            }
            // The login is read again from the extra on each submit, and info[0] is taken as the
            // signed-in teacher.
            loginresponse = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            NameValueCollection parameters = new NameValueCollection();
            parameters["userid"] = loginresponse.info[0].userid.ToString();
            parameters["email"] = loginresponse.info[0].email;
            parameters["homework"] = homework.Text;
            parameters["classId"] = Intent.GetStringExtra("classId");
            parameters["title"] = Intent.GetStringExtra("title");
            Constants constants = new Constants();
            string urlHomework = constants.url + constants.teacherSubHomework;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            // The user cannot dismiss the dialog, so it stays until the completion handler closes
            // it.
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            WebClient wcc = new WebClient();
            wcc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(ConnectClient_UploadValuesCompleted);
            // UploadValuesAsync returns at once, and the reply arrives in
            // ConnectClient_UploadValuesCompleted.
            wcc.UploadValuesAsync(new Uri(urlHomework), "POST", parameters);
        }



        void ConnectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try {
            RunOnUiThread(() =>
            {
                // On a transport or HTTP error, e.Result is not read and only a generic toast is
                // shown.
                if (e.Error != null)
                {
                    Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    return;
                }
                JsonServ.teacher.ChangePassword query = JsonConvert.DeserializeObject<JsonServ.teacher.ChangePassword>(System.Text.Encoding.UTF8.GetString(e.Result));
                // success is compared as the string "true". Any other value, or none, counts as
                // failure and only the message is shown.
                if (query.success == "true")
                {
                    Toast.MakeText(this, query.msg, ToastLength.Short).Show();
                    // On success the screen closes and the user returns to the class list that
                    // opened it.
                    OnBackPressed();
                    return;
                }
                else
                {
                    Toast.MakeText(this, query.msg, ToastLength.Short).Show();
                    return;
                }
            });
            // This is queued after the result handler, so the dialog closes after the toast on
            // both the success and failure paths.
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
