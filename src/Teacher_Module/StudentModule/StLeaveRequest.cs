/*
 * Shows the student's past leave requests from the "profileData" JSON extra and lets them submit a
 * new one. Pressing the button opens a date picker; only after a date is chosen is the request
 * text checked and posted, with the user's credentials and the date, to the leave-submit endpoint.
 * The reply is handled on the UI thread, and the text box is cleared on success.
 * DatePickerFragment wraps Android's DatePickerDialog and turns its zero-based month into a
 * DateTime before calling back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Square.Picasso;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Leave Request")]
    public class StLeaveRequest : Activity
    {
        List<string> LeaveDetails = new List<string>();
        private ListView stLeaveRequest;
        private UserLogin loggedUser;
        private LeaveStatus serverResponse;
        private EditText stNewReq;
        private Button stLeavebtn;
        private ProgressDialog pd;
        /// <summary>
        /// Set inside the date callback just before it is posted, so it holds the most recently
        /// picked date.
        /// </summary>
        private string dateLeaveApplied;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StLeaveRequest);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<LeaveStatus>(Intent.GetStringExtra("profileData"));


            stLeaveRequest = FindViewById<ListView>(Resource.Id.StLeaveRequest);
            stNewReq = FindViewById<EditText>(Resource.Id.stNewReq);
            stLeavebtn = FindViewById<Button>(Resource.Id.stLeaveBtn);

            var image = FindViewById<ImageView>(Resource.Id.stLeave);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);

            // The history list is filled once here and is not refreshed after a new submission.
            foreach (Info.student.LeaveStatus user in serverResponse.info)
            {
                string LeaveDetail = "DATE : " + user.dated + "\nLeave Request : " + user.request + "\nStatus : " + user.status + "\nComment : "+ user.comment;
                LeaveDetails.Add(LeaveDetail);
            }
            ArrayAdapter<string> adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, LeaveDetails);
            stLeaveRequest.Adapter = adapterOn;


            stLeavebtn.Click += StLeavebtn_Click;
        }
        
        

        /// <summary>
        /// The date picker is shown first and the emptiness check runs inside its callback, so an
        /// empty request is rejected only after a date has been picked.
        /// </summary>
        private void StLeavebtn_Click(object sender, EventArgs e)
        {
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                // ToShortDateString uses the device's current culture, so the format of the
                // leaveDate text depends on the locale.
                dateLeaveApplied = time.ToShortDateString();

                // Text made only of whitespace counts as empty; the trimmed text is what gets
                // posted.
                if (stNewReq.Text.Trim() == "")
                {
                    Toast.MakeText(this, "Please enter your request.", ToastLength.Short).Show();
                    return;
                }

                NameValueCollection parameters = new NameValueCollection();
                parameters["uid"] = loggedUser.info[0].userid.ToString();
                parameters["email"] = loggedUser.info[0].email;
                parameters["role"] = loggedUser.info[0].role;
                parameters["req"] = stNewReq.Text.Trim();
                parameters["leaveDate"] = dateLeaveApplied;

                

                var constants = new Constants();
                string myServiceUri = constants.url + constants.stLeaveSubmit;

                // A new dialog is made for each submission; the field keeps only the latest one,
                // for the completion handler to dismiss.
                pd = new ProgressDialog(this);
                pd.SetTitle("Requesting");
                pd.SetMessage("Please wait....");
                pd.SetCancelable(false);
                pd.Indeterminate = true;
                pd.Show();

                WebClient LeaveSubClient = new WebClient();
                LeaveSubClient.UploadValuesCompleted += LeaveSubClient_UploadValuesCompleted;
                LeaveSubClient.UploadValuesAsync(new Uri(myServiceUri), "POST", parameters);

            }).Show(FragmentManager, DatePickerFragment.TAG);
            
        }

        private void LeaveSubClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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
                    var result = Encoding.UTF8.GetString(e.Result);
                    var serverResponse = JsonConvert.DeserializeObject<LeaveSub>(result);
                    // On success the text box is cleared for a new request; on any other value it
                    // keeps its text.
                    if (serverResponse.success == 1)
                    {
                        Toast.MakeText(this, serverResponse.msg, ToastLength.Short).Show();
                        stNewReq.Text = "";
                    }
                    else
                        Toast.MakeText(this, serverResponse.msg, ToastLength.Short).Show();
                    });
                // Queued after the response handling, so the dialog closes once the toast is
                // shown.
                RunOnUiThread(() => {
                    pd.Dismiss();
                });
            }
            catch (Exception error)
            {
                Toast.MakeText(this, error.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }
    }
    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Fixed tag for FragmentManager, built from the class name in upper case.
        /// </summary>
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        /// <summary>
        /// Starts as an empty delegate, so OnDateSet can call it even on an instance not made
        /// through NewInstance.
        /// </summary>
        Action<DateTime> _dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            DatePickerFragment frag = new DatePickerFragment();
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently = DateTime.Now.ToLocalTime();
            // DatePickerDialog months are zero-based, so the current month is decreased by one; in
            // March, 3 becomes 2.
            DatePickerDialog dialog = new DatePickerDialog(Activity, this, currently.Year, currently.Month - 1, currently.Day);
            return dialog;
        }
        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Converts back to the one-based DateTime month: monthOfYear 2 gives March.
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);

            _dateSelectedHandler(selectedDate);
        }
    }
}
