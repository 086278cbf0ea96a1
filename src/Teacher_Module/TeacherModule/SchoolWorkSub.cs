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
            this.OnBackPressed();
        }

        private void Submit_Click(object sender, EventArgs e)
        {

            if (schoolwork.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter the homework first", ToastLength.Long).Show();
                return;
            }


            loginresponse = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.Intent.GetStringExtra("loggedUserDetails"));

            NameValueCollection teacherLoginParameter = new NameValueCollection();
            teacherLoginParameter["userid"] = loginresponse.info[0].userid.ToString();
            teacherLoginParameter["email"] = loginresponse.info[0].email;

            teacherLoginParameter["homework"] = schoolwork.Text.ToString();
            teacherLoginParameter["classId"] = this.Intent.GetStringExtra("classId");
            teacherLoginParameter["title"] = this.Intent.GetStringExtra("title");

            Constants constant = new Constants();
            string changePasswordUrl = constant.url + constant.teacherSubSchoolwork;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient changePasswordClient = new WebClient();
            changePasswordClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(this.ConnectClient_UploadValuesCompleted);
            changePasswordClient.UploadValuesAsync(new Uri(changePasswordUrl), "POST", teacherLoginParameter);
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

                    JsonServ.teacher.ChangePassword teacherChangePasswordResult = JsonConvert.DeserializeObject<JsonServ.teacher.ChangePassword>(Encoding.UTF8.GetString(e.Result));

                    if (teacherChangePasswordResult.success=="true")
                    {
                        Toast.MakeText(this, teacherChangePasswordResult.msg, ToastLength.Short).Show();

                        this.OnBackPressed();
                    }
                    else
                    {
                        Toast.MakeText(this, teacherChangePasswordResult.msg, ToastLength.Short).Show();                        
                    }

                });
                RunOnUiThread(() =>
                {
                    pd.Hide();
                });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Hide();
            }
        }




        #endregion
    }
}
