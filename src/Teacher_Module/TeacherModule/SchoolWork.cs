/*
 * Lets a teacher pick one of their classes before writing school work for it. OnCreate POSTs the
 * user's id and email to the teacher class-list endpoint behind a non-cancellable progress dialog.
 * The completion handler fills the list on the UI thread, one row per class. Tapping a row opens
 * SchoolWorkSub with that class's id, its subject as the title, and the serialised user. The list
 * rows and classList.info share indexes, which is what lets a tap position pick the class.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using System.Net;
using Teacher_Module.JsonServ.teacher;
using Android.Graphics;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "School Work", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class SchoolWork : Activity
    {
        #region variables
        private UserLogin loginresponse;
        private ProgressDialog pd;
        List<string> stringClassList;
        /// <summary>
        /// The server reply is kept after loading; the click handler indexes into its info list by
        /// row position.
        /// </summary>
        private JsonServ.teacher.ClassList classList;
        ListView classListView;
        /// <summary>
        /// Static, so these values are shared by every SchoolWork instance and outlive the
        /// activity; each click also copies them into the intent.
        /// </summary>
        static string classIdSchoolwork,subjectTitle;
        #endregion

        #region event

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SchoolWork);




            classListView = FindViewById<ListView>(Resource.Id.homeWorkClassListView);

            loginresponse = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.Intent.GetStringExtra("loggedUserDetails"));

            NameValueCollection classListParameter = new NameValueCollection();
            classListParameter["userid"] = loginresponse.info[0].userid.ToString();
            classListParameter["email"] = loginresponse.info[0].email;

            Constants constant = new Constants();
            string classListUrl = constant.url + constant.classListTeacher;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            // Non-cancellable, so the screen stays blocked until the completion handler dismisses
            // the dialog.
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient classListClient = new WebClient();
            classListClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(this.ConnectClient_UploadValuesCompleted);
            classListClient.UploadValuesAsync(new Uri(classListUrl), "POST", classListParameter);

            // Registered right after the request starts, while the list still has no rows.
            classListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(ClassListView_ItemClick);

        }

        private void ClassListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            classIdSchoolwork = classList.info[e.Position].classId;
            subjectTitle = classList.info[e.Position].subject;

            Intent SchoolWorkSubIntent = new Intent(this, typeof(TeacherModule.SchoolWorkSub));
            SchoolWorkSubIntent.PutExtra("classId", classIdSchoolwork.ToString());
            SchoolWorkSubIntent.PutExtra("title", subjectTitle);
            // The user is re-serialised from the parsed object rather than passed on as the
            // original extra string.
            SchoolWorkSubIntent.PutExtra("loggedUserDetails", JsonConvert.SerializeObject(loginresponse));
            this.StartActivity(SchoolWorkSubIntent);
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
                    // The reply bytes are decoded as UTF-8 before being parsed into the ClassList
                    // model.
                    classList = JsonConvert.DeserializeObject<JsonServ.teacher.ClassList>(Encoding.UTF8.GetString(e.Result));

                    // success is compared as the string "true"; any other value shows the server's
                    // msg instead of filling the list.
                    if (classList.success == "true")
                    {
                        
                        stringClassList = new List<string>();

                        foreach (var item in classList.info)
                        {
                            // For teacherClass "5", section "A" and subject "Maths" this gives
                            // "Class : 5 A" on one line and "Subject : Maths" on the next.
                            string listComnponent = "Class : "+ item.teacherClass + " " + item.section +
                                "\nSubject : "+item.subject;
                            stringClassList.Add(listComnponent);
                        }
                        var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, stringClassList);
                        this.classListView.Adapter = adapter;
                    }
                    else
                    {
                        Toast.MakeText(this, classList.msg, ToastLength.Long).Show();
                    }


                });
                // Posted as a separate action, so the dialog is dismissed even when the first
                // action returned early on an error. Both actions are queued in order, so
                // dismissal follows the list update.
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
