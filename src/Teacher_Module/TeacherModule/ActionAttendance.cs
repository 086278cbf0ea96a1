/*
 * Shows the two attendance actions for one class and, depending on which is tapped, posts the
 * logged-in teacher's userid, email and the class id to one of two server endpoints. OnCreate
 * reads the login JSON and the class id from the launching intent, and the item-click handler
 * reuses them to build the request. Each request shows a non-cancellable progress dialog. Its
 * completion handler parses the JSON reply on the UI thread and opens MarkAttendance or
 * ViewAttendance with the reply passed along as JSON when success is the string "true". Otherwise
 * it toasts the server message, and in both cases it then dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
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
    public class ActionAttendance : Activity
    {
        #region Variable Initialization

        /// <summary>
        /// Deserialized from the launching intent; its first info entry supplies the userid and
        /// email sent with both requests.
        /// </summary>
        UserLogin loginresponse;
        ListView classListView;
        List<String> attendanceFun;
        StudentList studentListatten;
        JsonServ.teacher.ViewAttendance viewAttendanceList;
        ProgressDialog pd;
        /// <summary>
        /// Static, so it is shared by every instance of this activity; each OnCreate overwrites it
        /// with the class id from its own intent.
        /// </summary>
        static String classIdAttendance;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.ClassList);

            loginresponse = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            // taking list view of classes
            classListView = FindViewById<ListView>(Resource.Id.lvClassList);
            classIdAttendance = Intent.GetStringExtra("classId");

            //Array of Attendance Functions
            attendanceFun = new List<string>();
            // The order of these two entries fixes the positions the click handler tests: 0 is
            // Mark Attendance, 1 is View Attendance.
            attendanceFun.Add("Mark Attendance");
            attendanceFun.Add("View Attendance");

            ArrayAdapter<String> attenList = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, attendanceFun);
            classListView.Adapter = attenList;
            classListView.ItemClick += ClassListView_ItemClick;
        }

        private void ClassListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            #region Mark Attendance

            // Position 0 fetches the class's student list, position 1 fetches its attendance
            // record, and any other position does nothing.
            if (e.Position == 0)
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc["userid"] = loginresponse.info[0].userid.ToString();
                nvc["email"] = loginresponse.info[0].email;
                nvc["classId"] = classIdAttendance.ToString();

                Constants constants = new Constants();

                var uri = constants.url + constants.classStudentList;

                pd = new ProgressDialog(this);
                pd.SetTitle("Requesting");
                pd.SetMessage("Please wait....");
                // The user can't dismiss the dialog, so it stays up until the completion handler
                // calls Dismiss.
                pd.SetCancelable(false);
                pd.Indeterminate = true;
                pd.Show();

                WebClient wc = new WebClient();
                wc.UploadValuesCompleted += GetStudentList_UploadValuesCompleted;
                // Returns at once; the reply arrives in GetStudentList_UploadValuesCompleted, so
                // no result is available here.
                wc.UploadValuesAsync(new Uri(uri), "POST", nvc);
            }
            #endregion

            else
            if(e.Position==1)
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc["userid"] = loginresponse.info[0].userid.ToString();
                nvc["email"] = loginresponse.info[0].email;
                nvc["classId"] = classIdAttendance.ToString();

                Constants constants = new Constants();

                // Same request fields as position 0; only the endpoint differs.
                var uri = constants.url + constants.viewAttendance;

                pd = new ProgressDialog(this);
                pd.SetTitle("Requesting");
                pd.SetMessage("Please wait....");
                pd.SetCancelable(false);
                pd.Indeterminate = true;
                pd.Show();

                WebClient wc = new WebClient();
                wc.UploadValuesCompleted += ViewAttendnaceRecord_UploadValuesCompleted;
                wc.UploadValuesAsync(new Uri(uri), "POST", nvc);
            }
        }

        private void GetStudentList_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                // Parsing and toasts run on the UI thread; on a transport error this lambda toasts
                // and returns early, but the separate dismiss lambda below still runs.
                RunOnUiThread(() =>
                {
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    studentListatten = JsonConvert.DeserializeObject<StudentList>(Encoding.UTF8.GetString(e.Result));

                    // success is compared as a string, so only the exact value "true" opens the
                    // next screen.
                    if (studentListatten.success == "true")
                    {
                        // The student list and login details are re-serialized to JSON because
                        // intent extras carry strings; they travel under the keys studentList and
                        // loggedUserDetails.
                        StartActivity(new Intent(this, typeof(MarkAttendance)).
                            PutExtra("studentList", JsonConvert.SerializeObject(studentListatten)).
                            PutExtra("loggedUserDetails", JsonConvert.SerializeObject(loginresponse)));
                    }
                    else
                    {
                        Toast.MakeText(this, studentListatten.msg, ToastLength.Long).Show();
                    }
                    
                });

                // Queued after the handling lambda, so the dialog closes once the reply has been
                // dealt with, on both the success and error paths.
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

        private void ViewAttendnaceRecord_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    // Writes the raw reply to the console before it is parsed.
                    Console.WriteLine(Encoding.UTF8.GetString(e.Result));

                    viewAttendanceList = JsonConvert.DeserializeObject<JsonServ.teacher.ViewAttendance>(Encoding.UTF8.GetString(e.Result));

                    if (viewAttendanceList.success == "true")
                    {
                        // Only the attendance record is passed, under the key studentList; unlike
                        // the mark path, no login details go along.
                        StartActivity(new Intent(this, typeof(ViewAttendance)).
                            PutExtra("studentList", JsonConvert.SerializeObject(viewAttendanceList)));
                    }
                    else
                    {
                        Toast.MakeText(this, viewAttendanceList.msg, ToastLength.Long).Show();
                    }

                });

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
