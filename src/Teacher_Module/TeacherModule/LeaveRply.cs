/*
 * Shows one leave request picked in LeaveRq and lets the teacher accept or reject it. OnCreate
 * reads the teacher login, the whole leave list and the chosen index from Intent extras, then
 * fills display fields from the entry at that index. Each button posts the teacher's uid, role and
 * email, plus the leave and student ids, to its own endpoint; a rejection also carries the
 * teacher's comment. Both completion handlers show the server message and, on success, bring the
 * Menu activity back to the front.
 */
using Android.App;
using Android.Content;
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
    [Activity(Label = "LeaveRply")]
    public class LeaveRply : Activity
    {
        EditText stdetails, leaveRq, leaveComment;
        Button leaveAccept,leaveReject;
        /// <summary>
        /// This is the position of the chosen request inside currLeaveData.info, and every field
        /// read and every post uses this same entry.
        /// </summary>
        int index;
        UserLogin userData;
        LeaveList currLeaveData;
        ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            userData = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("userDetails"));
            // The index arrives as a string extra. Convert.ToInt16 parses it, so a missing extra
            // gives 0 and a value above 32767 throws OverflowException.
            index = Convert.ToInt16(Intent.GetStringExtra("index"));
            // The full list is passed rather than one entry, so the index must refer to the same
            // list that LeaveRq serialized.
            currLeaveData = JsonConvert.DeserializeObject<LeaveList>(Intent.GetStringExtra("leaveDetails"));
            SetContentView(Resource.Layout.leaveRequest);
            stdetails = FindViewById<EditText>(Resource.Id.studentdetailsTeacherLeaveResponse);
            leaveRq = FindViewById<EditText>(Resource.Id.leaveRequestTeacherResponse);
            leaveComment = FindViewById<EditText>(Resource.Id.teacherCommentLeaveResponse);
            leaveAccept = FindViewById<Button>(Resource.Id.leaveAcceptTeacher);
            leaveReject = FindViewById<Button>(Resource.Id.leaveRejectTeacher);
            // The details and reason are for display only, and neither is sent back to the server.
            stdetails.Text = "Name : "+currLeaveData.info[index].name + " Rollno. : "+currLeaveData.info[index].rollno + "\nAdmission No. : "+currLeaveData.info[index].admission_no;
            leaveRq.Text = "Reason : "+currLeaveData.info[index].request;
            Toast.MakeText(this,"Click to respond",ToastLength.Long).Show();
            leaveAccept.Click += LeaveAccept_Click;
            leaveReject.Click += LeaveReject_Click;
        }

        void LeaveReject_Click(object sender, EventArgs e)
        {
            // A rejection needs a comment of at least ten characters, spaces included. For
            // example, "no reason" has nine and is refused before any request is sent.
            if(leaveComment.Text.Length < 10)
            {
                Toast.MakeText(this,"Specify the reason for rejection.",ToastLength.Long).Show();
                return;
            }
            NameValueCollection parameters = new NameValueCollection();
            parameters["uid"] = userData.info[0].userid.ToString();
            parameters["role"] = userData.info[0].role;
            parameters["email"] = userData.info[0].email;
            // leaveid and studentid identify which request this answers, and both come from the
            // entry chosen in LeaveRq.
            parameters["leaveid"] = currLeaveData.info[index].leaveid;
            // Only the reject request carries the comment.
            parameters["comment"] = leaveComment.Text;
            parameters["studentid"] = currLeaveData.info[index].studentid;
            Constants constants = new Constants();
            string urlRejectLeave = constants.url + constants.teacherRejectLeave;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            WebClient wcc = new WebClient();
            wcc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(LeaveRejectClient_UploadValuesCompleted);
            wcc.UploadValuesAsync(new Uri(urlRejectLeave), "POST", parameters);
        }

        void LeaveRejectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try {
            RunOnUiThread(() =>
            {
                if (e.Error != null)
                {
                    Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    return;
                }
                LeaveResponse lr = JsonConvert.DeserializeObject<LeaveResponse>(System.Text.Encoding.UTF8.GetString(e.Result));
                // Here success is compared as the number 1. Any other value shows the message and
                // keeps this screen open.
                if (lr.success == 1)
                {
                    Toast.MakeText(this, lr.msg, ToastLength.Short).Show();
                    var activity2 = new Intent();
                    // ReorderToFront brings a Menu activity that is already running to the top of
                    // the task instead of creating a new one.
                    activity2.SetClass(BaseContext, typeof(Menu));
                    activity2.SetFlags(ActivityFlags.ReorderToFront);
                    StartActivity(activity2);
                    return;
                }
                else
                {
                    Toast.MakeText(this, lr.msg, ToastLength.Short).Show();
                    return;
                }
            });
            // This is queued after the result handler, so the progress dialog closes after the
            // outcome is shown.
            RunOnUiThread(() => { pd.Dismiss(); });
             }
                catch (Exception we)
                {
                    Toast.MakeText(this, we.ToString(), ToastLength.Short).Show();
                    pd.Dismiss();
                }
        }

        /// <summary>
        /// Accepting needs no comment, and the form is the rejection form without the comment
        /// field.
        /// </summary>
        void LeaveAccept_Click(object sender, EventArgs e)
        {
            NameValueCollection parameters = new NameValueCollection();
            parameters["uid"] = userData.info[0].userid.ToString();
            parameters["role"] = userData.info[0].role;
            parameters["email"] = userData.info[0].email;
            parameters["leaveid"] = currLeaveData.info[index].leaveid;
            parameters["studentid"] = currLeaveData.info[index].studentid;
            Constants constants = new Constants();
            string urlAcceptLeave = constants.url + constants.teacherAcceptLeave;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            WebClient wcc = new WebClient();
            wcc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(LeaveAcctClient_UploadValuesCompleted);
            wcc.UploadValuesAsync(new Uri(urlAcceptLeave), "POST", parameters);
        }

        void LeaveAcctClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try {
            RunOnUiThread(() =>
            {
                if (e.Error != null)
                {
                    Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    return;
                }
                // The reply shape and handling match the reject handler, and only the endpoint
                // that produced the reply differs.
                LeaveResponse lr = JsonConvert.DeserializeObject<LeaveResponse>(System.Text.Encoding.UTF8.GetString(e.Result));
                if (lr.success == 1)
                {
                    Toast.MakeText(this, lr.msg, ToastLength.Short).Show();
                    var activity2 = new Intent();
                    activity2.SetClass(BaseContext, typeof(Menu));
                    activity2.SetFlags(ActivityFlags.ReorderToFront);
                    StartActivity(activity2);
                    return;
                }
                else
                {
                    Toast.MakeText(this, lr.msg, ToastLength.Short).Show();
                    return;
                }
            });
            // The dialog is dismissed after the outcome, as in the reject path.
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
