/*
 * Lists the leave requests passed in as JSON, one row per request, without contacting the server.
 * Tapping a row opens LeaveRply with the row position, the login and the whole leave list, so the
 * reply screen can pick the same entry by index.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using System.Collections.Generic;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Leave Requests")]
    public class LeaveRq : Activity
    {        
        UserLogin userLoggedIn;
        LeaveList leaveListToday;
        ListView leaveList;
        /// <summary>
        /// This list is filled once in OnCreate in the same order as leaveListToday.info, which
        /// keeps row positions and list indexes aligned.
        /// </summary>
        List<string> leaveStringList = new List<string>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            leaveListToday = JsonConvert.DeserializeObject<LeaveList>(Intent.GetStringExtra("leaveListDetails"));
            userLoggedIn = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            SetContentView(Resource.Layout.leaveRq);
            leaveList = FindViewById<ListView>(Resource.Id.leaveListTeacher);
            foreach(var i in leaveListToday.info)
            {
                // Each row stacks admission number, roll number, name, request and leave date on
                // separate lines.
                leaveStringList.Add("Admission No. : "+i.admission_no + "\nRollno. : " + i.rollno + "\nName : "+i.name + "\nLeave Request : " + i.request +"\nLeave Date : "+i.leaveDate);
            }
            ArrayAdapter arrayAdapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, leaveStringList);
            leaveList.Adapter = arrayAdapter;
            leaveList.ItemClick += LeaveList_ItemClick; 
        }

        void LeaveList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent leaveResponse = new Intent(this, typeof(LeaveRply));
            // The position is sent as a string, and LeaveRply parses it back with Convert.ToInt16.
            leaveResponse.PutExtra("index", e.Position.ToString());
            leaveResponse.PutExtra("userDetails", JsonConvert.SerializeObject(userLoggedIn));
            leaveResponse.PutExtra("leaveDetails", JsonConvert.SerializeObject(leaveListToday));
            StartActivity(leaveResponse);
        }
    }
}
