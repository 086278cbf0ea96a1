/*
 * Shows the class's students, lets the teacher mark each one present or absent, and posts the
 * result. OnCreate empties the shared static attendList and seeds it with one entry per student,
 * all present. listabsent and listpresent change a single entry by student id, and
 * SubmitAttendance_Click sends the whole list as one JSON form field. The completion handler shows
 * the server message and, on success, brings the Menu activity back to the front.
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
using Teacher_Module.Adapter;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Mark Attendance", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class MarkAttendance : Activity
    {
        /// <summary>
        /// This list is static and internal, so it outlives any one screen and other classes in the
        /// assembly can reach it. OnCreate clears it so each new screen starts from its own
        /// students.
        /// </summary>
        internal static List<StudentAttenList> attendList = new List<StudentAttenList>();
        static List<string> absentes = new List<string>();

        ListView studentMarkAttendance;
        UserLogin loginresponse;
        StudentList studentList;
        ProgressDialog pd;
        Button submitAttendance;

        public void listabsent(string absent)
        {
            // FindIndex returns -1 for an id that is not in the list, and the indexer then throws
            // ArgumentOutOfRangeException. Only ids seeded in OnCreate are found.
            int id = attendList.FindIndex(c => c.studentId == absent);
            // Attendance is stored as the strings "false" and "true", not as booleans.
            attendList[id].attendance = "false";
        }
        public void listpresent(string present)
        {   
           int id = attendList.FindIndex(c => c.studentId == present);
           attendList[id].attendance = "true";
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.markAttendance);
            // Attendance.record is reset here, before the list is rebuilt for the new students.
            Attendance.record = false;
            attendList.Clear();
            studentList = JsonConvert.DeserializeObject<StudentList>(Intent.GetStringExtra("studentList"));
            loginresponse = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            foreach(var i in studentList.info)
            {
                // Every student starts present. For example, three students give three entries
                // with attendance "true", and marking one absent flips only that entry to "false".
                attendList.Add(new StudentAttenList(){ studentId = i.studentId, attendance = "true" });
            }
            // The adapter gets this activity and the same StudentList used for seeding, in the
            // same order.
            MarkAttendanceAdapter adapter = new MarkAttendanceAdapter(this, studentList);
            studentMarkAttendance = FindViewById<ListView>(Resource.Id.studentMarkAttendance);
            studentMarkAttendance.Adapter = adapter;            
            submitAttendance = FindViewById<Button>(Resource.Id.submitRecordAttend);
            submitAttendance.Click += SubmitAttendance_Click;
        }      

        void SubmitAttendance_Click(object sender, EventArgs e)
        {
            NameValueCollection parameters = new NameValueCollection();
            parameters["userid"] = loginresponse.info[0].userid.ToString();
            parameters["email"] = loginresponse.info[0].email;
            // The whole list is serialized to one JSON string and sent as the single
            // attendanceList form value, next to the user id and email.
            parameters["attendanceList"] = JsonConvert.SerializeObject(attendList);
            Constants constants = new Constants();
            string urlAttendance = constants.url + constants.teacherSubAttend;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            WebClient wcc = new WebClient();
            wcc.UploadValuesCompleted += ConnectClient_UploadValuesCompleted;
            wcc.UploadValuesAsync(new Uri(urlAttendance), "POST", parameters);
        }

        void ConnectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try {
            RunOnUiThread(() =>
            {
                if (e.Error != null)
                {
                    Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    return;
                }
                JsonServ.teacher.ChangePassword query = JsonConvert.DeserializeObject<JsonServ.teacher.ChangePassword>(System.Text.Encoding.UTF8.GetString(e.Result));
                // success is compared as the string "true". Otherwise only the message is shown
                // and the marks are left unchanged.
                if (query.success == "true")
                {
                    Toast.MakeText(this, query.msg, ToastLength.Short).Show();
                    var activity2 = new Intent();
                    activity2.SetClass(BaseContext, typeof(Menu));
                    activity2.SetFlags(ActivityFlags.ReorderToFront);
                    StartActivity(activity2);
                    return;
                }
                else
                {
                    Toast.MakeText(this, query.msg, ToastLength.Short).Show();
                    return;
                }
            });
            // This is queued after the result handler, so the dialog closes after the outcome is
            // shown.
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
