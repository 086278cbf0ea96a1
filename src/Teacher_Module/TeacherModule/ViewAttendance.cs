/*
 * Shows an attendance list built from the studentList intent extra. OnCreate clears
 * Attendance.record, logs the raw JSON, parses it into the JsonServ.teacher.ViewAttendance model,
 * and gives that model to a ViewAttendanceAdapter bound to the list view.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Teacher_Module.JsonServ.teacher;
using Newtonsoft.Json;
using Teacher_Module.Adapter;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Attendance View", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class ViewAttendance : Activity
    {
        #region variables
        ListView studentAttendanceView;
        /// <summary>
        /// Written with its full name because this activity has the same name, ViewAttendance, as
        /// the model type.
        /// </summary>
        JsonServ.teacher.ViewAttendance studentAttenView;
        #endregion

        #region event
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AttendanceView);

            // A static flag on Attendance, set to false each time this screen opens.
            Attendance.record = false;


            studentAttendanceView = this.FindViewById<ListView>(Resource.Id.studentAttendanceView);

            Console.WriteLine(this.Intent.GetStringExtra("studentList"));
            studentAttenView = JsonConvert.DeserializeObject<JsonServ.teacher.ViewAttendance>(this.Intent.GetStringExtra("studentList"));

            ViewAttendanceAdapter adapter = new ViewAttendanceAdapter(this, studentAttenView);
            this.studentAttendanceView.Adapter = adapter;


        }


        #endregion
    }
}
