/*
 * Loads the teacher's classes as soon as the screen opens and lets the teacher pick one to reach
 * the attendance actions. OnCreate posts the userid and email from the login JSON to the
 * class-list endpoint behind a non-cancellable progress dialog. The completion handler, on the UI
 * thread, stores the parsed ClassList and binds one text row per class. A tap looks up that row's
 * classId in the stored ClassList and opens ActionAttendance with it and the login details.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Attendance", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class Attendance : Activity
    {
        #region Variable Initialization

        UserLogin loginresponse;
        ClassList classList;
        StudentList studentListatten;
        ProgressDialog pd;
        ListView classListView, attendancefuncTeacher;
        List<String> attendanceFun;
        List<String> stringClassList;

        static String classIdAttendance;
        public static bool record;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.ClassList);
            // taking list view of classes
            classListView = FindViewById<ListView>(Resource.Id.lvClassList);

            attendancefuncTeacher = FindViewById<ListView>(Resource.Id.lvActions);

            loginresponse = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            NameValueCollection nvc = new NameValueCollection();
            nvc["userid"] = loginresponse.info[0].userid.ToString();
            nvc["email"] = loginresponse.info[0].email;

            Constants constants = new Constants();

            var uri = constants.url + constants.classListTeacher;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient wc = new WebClient();
            wc.UploadValuesCompleted += ConnectClient_UploadValuesCompleted;
            wc.UploadValuesAsync(new Uri(uri), "POST", nvc);

            // The handler is attached before the reply arrives, but the list has no adapter until
            // the reply is bound, so no row can be tapped earlier.
            classListView.ItemClick += ClassListView_ItemClick;
        }

        private void ClassListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Relies on row order matching classList.info order, which holds because the rows are
            // built by iterating info in order; for example, tapping the third row uses
            // info[2].classId.
            classIdAttendance = classList.info[e.Position].classId;

            StartActivity(new Intent(this, typeof(ActionAttendance))
                .PutExtra("classId", classIdAttendance)
                .PutExtra("loggedUserDetails", JsonConvert.SerializeObject(loginresponse)));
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

                    // Kept in a field because the click handler later reads classId from it.
                    classList = JsonConvert.DeserializeObject<ClassList>(Encoding.UTF8.GetString(e.Result));

                    if (classList.success == "true")
                    {
                        //Binding Class List to List View
                        stringClassList = new List<string>();
                        foreach (Info.teacher.ClassList cl in classList.info)
                        {
                            // Each row is two lines; for example, class 5, section A and subject
                            // Maths give "Class : 5 A" and then "Subject : Maths".
                            var classdetails = "Class : " + cl.teacherClass + " " + cl.section + "\nSubject : " + cl.subject;
                            stringClassList.Add(classdetails);
                        }
                        ArrayAdapter<String> classLst = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, stringClassList);
                        classListView.Adapter = classLst;
                    }
                    else
                    {
                        Toast.MakeText(this, classList.msg, ToastLength.Long).Show();
                    }

                });

                // Queued after the binding lambda, so the dialog closes once the reply has been
                // handled, whether it succeeded or not.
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
    }
}
