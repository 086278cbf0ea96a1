/*
 * Works as the teacher's main menu. It parses the login response JSON handed in by the launching
 * activity and wires twelve tiles to click handlers. Each tap either opens a feature activity
 * straight away or sends a POST request first. Profile, edit profile, news, leave requests and
 * messages (the Library tile) show a blocking progress dialog and send form fields taken from the
 * first login record. The next activity opens only when the JSON reply reports success, and it
 * receives both the raw login JSON and the re-serialized reply as string extras. The other tiles
 * forward only the login JSON, and logout clears the stored login preferences and closes the
 * task's activities.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Main Menu",Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class Menu : Activity
    {
        private LinearLayout myprofile;
        private LinearLayout attendance;
        private LinearLayout schoolwork;
        private LinearLayout homework;
        private LinearLayout news;
        private LinearLayout leaveRequest;
        private LinearLayout library;
        private LinearLayout gallery;
        private LinearLayout greetings;
        private LinearLayout changePassword;
        private LinearLayout editProfile;
        private LinearLayout logout;
        /// <summary>
        /// Raw login JSON kept as received so it can be forwarded unchanged as the
        /// "loggedUserDetails" extra to every activity this menu starts.
        /// </summary>
        private string loggedUserdetails;
        /// <summary>
        /// Parsed copy of loggedUserdetails; every request reads info[0], so the login reply must
        /// hold at least one info entry before any request tile is tapped.
        /// </summary>
        UserLogin loggedUser;
        /// <summary>
        /// Shared by all request handlers: each request tap replaces it with a new dialog, and the
        /// completion callback dismisses whichever dialog the field holds when its UI action runs.
        /// </summary>
        private ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.main_menu);

            // The menu reads the login JSON under "loginresponse", but child activities receive
            // the same text under "loggedUserDetails"; if this extra is missing, DeserializeObject
            // receives null and throws.
            loggedUserdetails = Intent.GetStringExtra("loginresponse");
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(loggedUserdetails);

            // Each id must exist in the main_menu layout; a missing one leaves the field null and
            // the Click subscription below throws.
            myprofile = FindViewById<LinearLayout>(Resource.Id.MyProfile);
            attendance = FindViewById<LinearLayout>(Resource.Id.Attendance);
            schoolwork = FindViewById<LinearLayout>(Resource.Id.SchoolWork);
            homework = FindViewById<LinearLayout>(Resource.Id.Homework);
            news = FindViewById<LinearLayout>(Resource.Id.News);
            leaveRequest = FindViewById<LinearLayout>(Resource.Id.LeaveRequest);
            library = FindViewById<LinearLayout>(Resource.Id.Library);
            gallery = FindViewById<LinearLayout>(Resource.Id.Gallery);
            greetings = FindViewById<LinearLayout>(Resource.Id.Greetings);
            changePassword = FindViewById<LinearLayout>(Resource.Id.ChangePassword);
            editProfile = FindViewById<LinearLayout>(Resource.Id.EditProfile);
            logout = FindViewById<LinearLayout>(Resource.Id.logout);

            myprofile.Click += Myprofile_Click;
            attendance.Click += Attendance_Click;
            schoolwork.Click += Schoolwork_Click;
            homework.Click += Homework_Click;
            news.Click += News_Click;
            leaveRequest.Click += LeaveRequest_Click;
            library.Click += Library_Click;
            gallery.Click += Gallery_Click;
            greetings.Click += Greetings_Click;
            changePassword.Click += ChangePassword_Click;
            editProfile.Click += EditProfile_Click;
            logout.Click += Logout_Click;
        }

        private void Logout_Click(object sender, EventArgs e)
        {
            // Clears every key in the "LogingDetails" preferences file; Apply queues the write to
            // disk instead of blocking like Commit.
            var editor = Android.App.Application.Context.GetSharedPreferences("LogingDetails", FileCreationMode.Private).Edit();
            editor.Clear();
            editor.Apply();
            // Finishes this activity and every activity below it in the task that shares its
            // affinity, so back navigation cannot lead into the logged-in screens again.
            FinishAffinity();
        }

        /// <summary>
        /// Posts to the same viewProfile endpoint with the same fields as Myprofile_Click; only the
        /// completion handler differs, and it opens EditProfile instead of MyProfile.
        /// </summary>
        private void EditProfile_Click(object sender, EventArgs e)
        {
            NameValueCollection logindata = new NameValueCollection();
            logindata["userid"] = loggedUser.info[0].userid.ToString();
            logindata["email"] = loggedUser.info[0].email;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.viewProfile;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            // Not cancelable, so the dialog stays up and covers the menu until the completion
            // callback dismisses it, keeping other tiles from being tapped meanwhile.
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            // A new WebClient per request; UploadValuesAsync returns at once, and the reply
            // reaches the UploadValuesCompleted handler attached on the line before, which must be
            // subscribed before the call.
            var client = new WebClient();
            client.UploadValuesCompleted += ConnectClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        /// <summary>
        /// Handles both failure and success of the profile POST; all UI work goes through
        /// RunOnUiThread so toasts and StartActivity happen on the main thread wherever the event
        /// is raised.
        /// </summary>
        private void ConnectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // When e.Error is set, reading e.Result would throw, so the action returns
                    // before parsing; the dialog is still closed by the second action below.
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    ProfileView profileview = JsonConvert.DeserializeObject<ProfileView>(Encoding.UTF8.GetString(e.Result));
                    // Profile replies signal success with the string "true"; any other value,
                    // including a missing field (null), falls to the toast showing the server's
                    // msg.
                    if (profileview.success == "true")
                    {
                        Intent intent = new Intent(this, typeof(EditProfile));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        // The parsed reply is serialized back to JSON because intent extras carry
                        // strings; EditProfile reads it as "profileData".
                        intent.PutExtra("profileData", JsonConvert.SerializeObject(profileview));

                        StartActivity(intent);


                    }
                    else
                    {
                        Toast.MakeText(this, profileview.msg, ToastLength.Short).Show();
                    }
                });
                // Posted as a separate action so the dialog closes even when the first action
                // returns early on error; actions run in the order posted, so it closes after the
                // reply is handled.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception f)
            {
                // Catches exceptions thrown while posting the two actions; exceptions raised
                // inside them occur later on the UI thread, outside this try block.
                Toast.MakeText(this, f.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        /// <summary>
        /// ChangePassword, Greetings and Gallery load nothing here: they open immediately with only
        /// the login JSON.
        /// </summary>
        private void ChangePassword_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ChangePassword));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        private void Greetings_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(Greetings));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        private void Gallery_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(EventGallery));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        /// <summary>
        /// The Library tile posts to the teacherMsg endpoint and opens Chat. This request sends
        /// "uid", "email" and "role", while the profile and news requests send "userid" and "email"
        /// only.
        /// </summary>
        private void Library_Click(object sender, EventArgs e)
        {
            NameValueCollection logindata = new NameValueCollection();
            logindata["uid"] = loggedUser.info[0].userid.ToString();
            logindata["email"] = loggedUser.info[0].email;
            logindata["role"] = loggedUser.info[0].role;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.teacherMsg;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += ChatlistClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        /// <summary>
        /// Same completion pattern as ConnectClient_UploadValuesCompleted, with the message list
        /// parsed as Chatmsg.
        /// </summary>
        private void ChatlistClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    Chatmsg chatmsgs = JsonConvert.DeserializeObject<Chatmsg>(Encoding.UTF8.GetString(e.Result));
                    // Message and leave replies signal success with the number 1, unlike the
                    // string "true" checked for profile and news replies.
                    if (chatmsgs.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(Chat));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        // Chat receives the login JSON plus the re-serialized message list under
                        // "serverResponse".
                        intent.PutExtra("serverResponse", JsonConvert.SerializeObject(chatmsgs));

                        StartActivity(intent);


                    }
                    else
                    {
                        Toast.MakeText(this, chatmsgs.msg, ToastLength.Short).Show();
                    }
                });
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception f)
            {
                Toast.MakeText(this, f.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        /// <summary>
        /// Sends the same three fields as Library_Click, to the teacherLeaveRq endpoint; its
        /// callback opens LeaveRq with the list under "leaveListDetails".
        /// </summary>
        private void LeaveRequest_Click(object sender, EventArgs e)
        {
            NameValueCollection logindata = new NameValueCollection();
            logindata["uid"] = loggedUser.info[0].userid.ToString();
            logindata["email"] = loggedUser.info[0].email;
            logindata["role"] = loggedUser.info[0].role;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.teacherLeaveRq;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += LeavListClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        private void LeavListClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    LeaveList lvlst = JsonConvert.DeserializeObject<LeaveList>(Encoding.UTF8.GetString(e.Result));
                    // Numeric success flag, as for messages; any other value shows the server's
                    // msg and stays on the menu.
                    if (lvlst.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(LeaveRq));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("leaveListDetails", JsonConvert.SerializeObject(lvlst));

                        StartActivity(intent);


                    }
                    else
                    {
                        Toast.MakeText(this, lvlst.msg, ToastLength.Short).Show();
                    }
                });
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception f)
            {
                Toast.MakeText(this, f.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        /// <summary>
        /// Sends "userid" and "email", the same fields as the profile requests, to the
        /// teacherGetNews endpoint.
        /// </summary>
        private void News_Click(object sender, EventArgs e)
        {
            NameValueCollection logindata = new NameValueCollection();
            logindata["userid"] = loggedUser.info[0].userid.ToString();
            logindata["email"] = loggedUser.info[0].email;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.teacherGetNews;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += ConnectNewsClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        private void ConnectNewsClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    // Fully qualified because News names both this JSON model and the activity
                    // class in this namespace; the intent below qualifies the activity the same
                    // way.
                    Teacher_Module.JsonServ.teacher.News news = JsonConvert.DeserializeObject<Teacher_Module.JsonServ.teacher.News>(Encoding.UTF8.GetString(e.Result));
                    // News replies use the string "true" for success, like profile replies.
                    if (news.success == "true")
                    {
                        Intent intent = new Intent(this, typeof(Teacher_Module.TeacherModule.News));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        // The News activity reads this JSON back under "newsData" and builds its
                        // list from it.
                        intent.PutExtra("newsData", JsonConvert.SerializeObject(news));

                        StartActivity(intent);

                    }
                    else
                    {
                        Toast.MakeText(this, news.msg, ToastLength.Short).Show();
                    }
                });
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception f)
            {
                Toast.MakeText(this, f.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        /// <summary>
        /// Homework, SchoolWork and Attendance start directly with only the login JSON, so any data
        /// they show is fetched by those screens.
        /// </summary>
        private void Homework_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(Homework));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        private void Schoolwork_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SchoolWork));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        private void Attendance_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(Attendance));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        /// <summary>
        /// Same endpoint and form fields as EditProfile_Click; the reply is routed to MyProfile by
        /// its own completion handler.
        /// </summary>
        private void Myprofile_Click(object sender, EventArgs e)
        {
            NameValueCollection logindata = new NameValueCollection();
            logindata["userid"] = loggedUser.info[0].userid.ToString();
            logindata["email"] = loggedUser.info[0].email;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.viewProfile;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += ConnectMyprofile_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        /// <summary>
        /// Same error, success and dialog handling as the other completion handlers.
        /// </summary>
        private void ConnectMyprofile_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    ProfileView profileview = JsonConvert.DeserializeObject<ProfileView>(Encoding.UTF8.GetString(e.Result));
                    if (profileview.success == "true")
                    {
                        // MyProfile reads the profile under "profileData" and the login JSON under
                        // "loggedUserDetails", the keys set below.
                        Intent intent = new Intent(this, typeof(MyProfile));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", JsonConvert.SerializeObject(profileview));

                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, profileview.msg, ToastLength.Short).Show();
                    }
                });
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception f)
            {
                Toast.MakeText(this, f.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }
    }
}
