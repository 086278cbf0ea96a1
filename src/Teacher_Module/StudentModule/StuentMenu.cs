/*
 * Drives the student home menu. It rebuilds the logged-in user from the JSON passed in at launch,
 * binds eighteen menu tiles to click handlers, and starts an asynchronous POST whose reply
 * supplies the school profile picture. Most tiles follow one path: a click handler posts the
 * user's uid, email and role to an endpoint built from Constants and shows a non-cancelable
 * progress dialog. Its completion handler then deserializes the reply and opens the next activity,
 * passing the login JSON, the re-serialized reply and the picture value as extras. The pd field
 * holds the dialog of the latest request, and the completion handlers dismiss whichever dialog it
 * refers to when they run. profilePicData is written only by the startup request and read with a
 * null-conditional when extras are built, so screens opened before that reply arrives receive a
 * null picture.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Teacher_Module.JsonServ;

namespace Teacher_Module.StudentModule
{
    /// <summary>
    /// Registers the activity with the title Menu and a light theme without an action bar. It
    /// expects to be started with a loginresponse string extra holding the login reply as JSON.
    /// </summary>
    [Activity(
        Label = "Menu",
        Theme = "@android:style/Theme.DeviceDefault.Light.NoActionBar")]
    public class StuentMenu : Activity
    {

        /// <summary>
        /// Tile containers looked up in OnCreate from the StuentMenu layout. There are eighteen of
        /// them, and each one gets exactly one Click handler below.
        /// </summary>
        LinearLayout StProfile;
        LinearLayout StAttendance;
        LinearLayout StSchoolWork;
        LinearLayout StHomeWork;
        LinearLayout StNews;
        LinearLayout StLeaveRequest;
        LinearLayout StFees;
        LinearLayout StLibrary;
        LinearLayout StResults;
        LinearLayout StEvent;
        LinearLayout StGreeting;
        LinearLayout StTracking;
        LinearLayout StGatePass;
        LinearLayout StChangePass;
        LinearLayout StEditProfile;
        LinearLayout StTeacherProfile;
        LinearLayout StSchoolProfile;
        LinearLayout StLogout;

        /// <summary>
        /// Reply of the startup profile-picture request. It stays null until
        /// ProfileClient_UploadValuesCompleted parses a reply, and it also stays null if that
        /// request reports an error, which is why every reader uses the ?. operator.
        /// </summary>
        JsonServ.student.Profilepic profilePicData = null;
		/// <summary>
		/// Raw login JSON exactly as received. It is forwarded unchanged, under the key
		/// loggedUserDetails, to each screen this menu opens.
		/// </summary>
		string loggedUserdetails;
		/// <summary>
		/// Parsed form of loggedUserdetails. Only info[0] is read, for userid, email and role, so
		/// info must hold at least one entry before any request is built; indexing an empty
		/// collection throws.
		/// </summary>
		UserLogin loggedUser;
        /// <summary>
        /// Dialog of the most recent request. Each request-starting click handler replaces it with
        /// a new dialog, and each completion handler dismisses whatever this field refers to at the
        /// moment it runs.
        /// </summary>
        ProgressDialog pd;
                                 
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base call must come first so the activity is initialised before the layout and
            // views are used.
            base.OnCreate(savedInstanceState);
            // The layout must be set before the FindViewById calls below; without it every lookup
            // returns null.
            SetContentView(Resource.Layout.StuentMenu);
            // The login screen must supply this extra. The text is kept as it is for forwarding,
            // and also parsed into loggedUser for the form fields.
            loggedUserdetails = Intent.GetStringExtra("loginresponse");
            loggedUser = Newtonsoft.Json.JsonConvert.DeserializeObject<UserLogin>(loggedUserdetails);

            //Get Layout fort divisions
            StProfile = FindViewById<LinearLayout>(Resource.Id.StProfile);
            // Each id must exist in the StuentMenu layout. A missing id leaves its field null, and
            // the Click subscription further down then throws a NullReferenceException.
            StAttendance = FindViewById<LinearLayout>(Resource.Id.StAttendance);
            StSchoolWork = FindViewById<LinearLayout>(Resource.Id.StSchoolWork);
            StHomeWork = FindViewById<LinearLayout>(Resource.Id.StHomeWork);
            StNews = FindViewById<LinearLayout>(Resource.Id.StNews);
            StLeaveRequest = FindViewById<LinearLayout>(Resource.Id.StLeaveRequest);
            StFees = FindViewById<LinearLayout>(Resource.Id.StFees);
            StLibrary = FindViewById<LinearLayout>(Resource.Id.StLibrary);
            StResults = FindViewById<LinearLayout>(Resource.Id.StResults);
            StEvent = FindViewById<LinearLayout>(Resource.Id.StEvent);
            StGreeting = FindViewById<LinearLayout>(Resource.Id.StGreeting);
            StTracking = FindViewById<LinearLayout>(Resource.Id.StTracking);
            StGatePass = FindViewById<LinearLayout>(Resource.Id.StGatePass);
            StChangePass = FindViewById<LinearLayout>(Resource.Id.StChangePass);
            StEditProfile = FindViewById<LinearLayout>(Resource.Id.StEditProfile);
            StTeacherProfile = FindViewById<LinearLayout>(Resource.Id.StTeacherProfile);
            StSchoolProfile = FindViewById<LinearLayout>(Resource.Id.StSchoolProfile);
            StLogout = FindViewById<LinearLayout>(Resource.Id.StLogout);


            //Functionalities of Menues
            StProfile.Click += this.StProfile_Click;
            StAttendance.Click += this.StAttendance_Click;
            StSchoolWork.Click += StSchoolWork_Click;
            StHomeWork.Click += StHomeWork_Click;
            StNews.Click += StNews_Click;
            StLeaveRequest.Click += StLeaveRequest_Click;
            StFees.Click += StFees_Click;
            // Handlers pair with tiles by name, but the StLibrary handler opens the teacher chat
            // screen rather than a library view.
            StLibrary.Click += StLibrary_Click;
            StResults.Click += StResults_Click;
            StEvent.Click += StEvent_Click;
            StGreeting.Click += StGreeting_Click;
            StTracking.Click += StTracking_Click;
            StGatePass.Click += this.StGatePass_Click;
            StChangePass.Click += this.StChangePass_Click;
            StEditProfile.Click += StEditProfile_Click;
            StTeacherProfile.Click += StTeacherProfile_Click;
            StSchoolProfile.Click += StSchoolProfile_Click;
            StLogout.Click += StLogout_Click;

            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            // info[0] supplies the three form fields that every request in this class posts.
            // userid goes through ToString because NameValueCollection holds strings; with a
            // userid of 42, the form body is sent as uid=42&email=…&role=… .
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            // The endpoint is the base url from Constants followed by the profile-download path.
            // If the joined text is not a valid absolute URI, the Uri constructor below throws
            // before any request is sent.
            Constants cons = new Constants();
            string postProfilehUrl = cons.url + cons.stProfileDownload;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Synchronizing Profile ...");
            pd.SetMessage("Please wait....");
            // Because the dialog cannot be cancelled, the back key does not close it. It stays up
            // until a completion handler dismisses it.
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient ProfileClient = new WebClient();
            // The completion handler is attached before the upload starts, so the event cannot
            // fire before anyone is listening.
            ProfileClient.UploadValuesCompleted += ProfileClient_UploadValuesCompleted;
            // UploadValuesAsync returns at once and sends the values as a form-encoded POST. The
            // WebClient exists only as a local, so the result reaches this class only through the
            // completion event.
            ProfileClient.UploadValuesAsync(new System.Uri(postProfilehUrl), "POST", postvalues);

        }
        /// <summary>
        /// Handles the startup reply. It stores the parsed reply in profilePicData and, when
        /// success is 1, only writes schoolProfile to the console. For any other success value it
        /// shows the server's msg. The navigation handlers read the stored picture value later.
        /// </summary>
        private void ProfileClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                // Toasts and other view changes are routed through RunOnUiThread so they run on
                // the main thread.
                RunOnUiThread(() =>
                {
                    // On a network or HTTP failure e.Error is set, and reading e.Result would
                    // throw. The lambda therefore returns early, which leaves profilePicData null.
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    // Decodes the body as UTF-8 and parses it as JSON. This assignment replaces
                    // any value stored earlier.
                    profilePicData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.Profilepic>(System.Text.Encoding.UTF8.GetString(e.Result));
                    // Only a success value of exactly 1 counts as success. With any other value,
                    // such as 0, msg is taken as the text to show.
                    if (profilePicData.success == 1)
                    {
                        System.Console.WriteLine(profilePicData.schoolProfile);
                    }
                    else
                    {
                        Toast.MakeText(this, profilePicData.msg, ToastLength.Short).Show();
                    }
                });
                // The dismiss is posted as a separate action so the early return in the first
                // lambda does not skip it. RunOnUiThread runs both actions in the order they were
                // posted.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });

            }
            catch (Exception ex)
            {
                // Shows the full exception text. The dialog is dismissed here as well, so a
                // failure inside this handler does not leave it on screen.
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        //Logout
        void StLogout_Click(object sender, EventArgs e)
        {
            // Opens the LogingDetails preferences through the application context and takes an
            // editor. Clear then removes every key in that file.
            ISharedPreferencesEditor editor = global::Android.App.Application.Context.GetSharedPreferences("LogingDetails", FileCreationMode.Private).Edit();
            editor.Clear();
           
            // Apply writes the cleared state in the background, so the activity can close without
            // waiting for the disk.
            editor.Apply();
            // FinishAffinity closes this activity together with the ones below it in the task that
            // share its affinity, so pressing back cannot return to the menu.
            this.FinishAffinity();
        }

        //school Profile
        void StSchoolProfile_Click(object sender, EventArgs e)
        {
            // Requests the school profile with the same three form fields. The reply is handled by
            // SchoolProfileClient_UploadValuesCompleted, which either opens the SchoolProfile
            // screen or shows the server message.
            Toast.MakeText(this, "School Profile", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postSchoolProfileUrl = cons.url + cons.stSchoolProfile;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient SchoolProfileClient = new WebClient();
            SchoolProfileClient.UploadValuesCompleted += SchoolProfileClient_UploadValuesCompleted;
            SchoolProfileClient.UploadValuesAsync(new System.Uri(postSchoolProfileUrl), "POST", postvalues);
        }

        /// <summary>
        /// When success is 1, opens the SchoolProfile activity with the reply re-serialized to JSON
        /// under profileData. The next screen therefore receives text to parse, not the object
        /// itself. Otherwise only msg is shown.
        /// </summary>
        void SchoolProfileClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.SchoolProfile schoolProfileData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.SchoolProfile>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (schoolProfileData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(SchoolProfile));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(schoolProfileData));
                        // This is null when the startup picture request is still running, has
                        // failed, or returned no schoolProfile value.
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, schoolProfileData.msg, ToastLength.Short).Show();
                    }
                });
                // Runs after the first action, whichever branch that action took.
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
        //Teacher Profile
        void StTeacherProfile_Click(object sender, EventArgs e)
        {
            // Posts to the stteaherProfileList endpoint. StLibrary_Click uses the same endpoint,
            // but its completion handler opens a different screen.
            Toast.MakeText(this, "Teacher Profile", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postTeacherListUrl = cons.url + cons.stteaherProfileList;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient TeacherListClient = new WebClient();
            TeacherListClient.UploadValuesCompleted += TeacherListClient_UploadValuesCompleted;
            TeacherListClient.UploadValuesAsync(new System.Uri(postTeacherListUrl), "POST", postvalues);
        }

        /// <summary>
        /// Parses the reply as a TeacherProfileList. When success is 1 it opens the
        /// TeacherProfileList activity with the usual three extras; otherwise it shows msg and
        /// stays on the menu.
        /// </summary>
        void TeacherListClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.TeacherProfileList teacherProfileData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.TeacherProfileList>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (teacherProfileData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(TeacherProfileList));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(teacherProfileData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, teacherProfileData.msg, ToastLength.Short).Show();
                    }
                });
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

        //Edit Profile students
        void StEditProfile_Click(object sender, EventArgs e)
        {
            // Uses the same stProfile endpoint as StProfile_Click. The two differ in their toast
            // text and in the screen their completion handlers open.
            Toast.MakeText(this, "Edit Profile", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postProfilehUrl = cons.url + cons.stProfile;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient StProfileClient = new WebClient();
            StProfileClient.UploadValuesCompleted += StProfileClient_UploadValuesCompleted;
            StProfileClient.UploadValuesAsync(new System.Uri(postProfilehUrl), "POST", postvalues);
        }

        /// <summary>
        /// Parses the reply as a StudentProfile. When success is 1 it opens the StProfile activity,
        /// whereas StProfileViewClient_UploadValuesCompleted opens StViewProfile for the same kind
        /// of reply.
        /// </summary>
        void StProfileClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.StudentProfile stProfileData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.StudentProfile>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (stProfileData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StProfile));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(stProfileData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, stProfileData.msg, ToastLength.Short).Show();
                    }
                });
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


        //Change Password students
        void StChangePass_Click(object sender, EventArgs e)
        {
            // Opens StChangePass straight away, without a request or a progress dialog. The
            // picture extra may be null if the startup request has not finished yet.
            Toast.MakeText(this, "Change Password", ToastLength.Short).Show();
            //pass intent
            Intent intent = new Intent(this, typeof(StChangePass));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
            StartActivity(intent);
        }
        /// <summary>
        /// Posts the user's fields to the stGatePass endpoint. GatePassReq_UploadValuesCompleted
        /// receives the reply.
        /// </summary>
        void StGatePass_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Gate Pass", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postGatePassUrl = cons.url + cons.stGatePass;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient GatePassReq = new WebClient();
            GatePassReq.UploadValuesCompleted += GatePassReq_UploadValuesCompleted;
            GatePassReq.UploadValuesAsync(new System.Uri(postGatePassUrl), "POST", postvalues);

        }

        /// <summary>
        /// Parses the reply as a GatePass. When success is 1 it opens StGatePass with the reply
        /// re-serialized under profileData; otherwise it shows msg.
        /// </summary>
        void GatePassReq_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.GatePass gatepassData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.GatePass>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (gatepassData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StGatePass));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(gatepassData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, gatepassData.msg, ToastLength.Short).Show();
                    }
                });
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


        /// <summary>
        /// The Bus Tracking tile posts to the stVehicleList endpoint. The reply goes to
        /// VehicleListClient_UploadValuesCompleted.
        /// </summary>
        void StTracking_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Bus Tracking", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postVehicleListUrl = cons.url + cons.stVehicleList;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient VehicleListClient = new WebClient();
            VehicleListClient.UploadValuesCompleted += VehicleListClient_UploadValuesCompleted;
            VehicleListClient.UploadValuesAsync(new System.Uri(postVehicleListUrl), "POST", postvalues);


        }

        /// <summary>
        /// Parses the reply as a VehicleList. When success is 1 it opens StVehicleList; otherwise
        /// it shows msg and leaves the menu in place.
        /// </summary>
        void VehicleListClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.VehicleList vehicleListData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.VehicleList>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (vehicleListData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StVehicleList));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(vehicleListData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, vehicleListData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// Opens Greetings directly without a request. Only the login JSON is passed, and no
        /// picture extra is sent.
        /// </summary>
        void StGreeting_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Greetings", ToastLength.Short).Show();
            Intent intent = new Intent(this, typeof(Greetings));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        /// <summary>
        /// Opens Events directly and, like Greetings, passes only the login JSON.
        /// </summary>
        void StEvent_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Event Gallery", ToastLength.Short).Show();
            Intent intent = new Intent(this, typeof(Events));
            intent.PutExtra("loggedUserDetails", loggedUserdetails);
            StartActivity(intent);
        }

        /// <summary>
        /// The Results tile posts to the stExamList endpoint. ExamListClient_UploadValuesCompleted
        /// handles the reply.
        /// </summary>
        void StResults_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Results", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postExamListUrl = cons.url + cons.stExamList;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient ExamListClient = new WebClient();
            ExamListClient.UploadValuesCompleted += ExamListClient_UploadValuesCompleted;
            ExamListClient.UploadValuesAsync(new System.Uri(postExamListUrl), "POST", postvalues);


        }

        /// <summary>
        /// Parses the reply as an ExamList. When success is 1 it opens StExamList with the usual
        /// three extras; otherwise it shows msg.
        /// </summary>
        void ExamListClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.ExamList examListData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.ExamList>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (examListData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StExamList));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(examListData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, examListData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// Posts to the same teacher-list endpoint as StTeacherProfile_Click, and the reply is
        /// parsed the same way. ChatClient_UploadValuesCompleted then opens TeacherChat instead of
        /// TeacherProfileList.
        /// </summary>
        void StLibrary_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Student - Teacher Chat", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postTeacherListUrl = cons.url + cons.stteaherProfileList;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient chatClient = new WebClient();
            chatClient.UploadValuesCompleted += ChatClient_UploadValuesCompleted;
            chatClient.UploadValuesAsync(new System.Uri(postTeacherListUrl), "POST", postvalues);
        }

        /// <summary>
        /// The success check and error handling match TeacherListClient_UploadValuesCompleted. The
        /// only difference is the target activity, TeacherChat.
        /// </summary>
        void ChatClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.TeacherProfileList teacherProfileData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.TeacherProfileList>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (teacherProfileData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(TeacherChat));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(teacherProfileData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, teacherProfileData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// Posts the user's fields to the stFeeDetails endpoint. The reply goes to
        /// FeeClient_UploadValuesCompleted.
        /// </summary>
        void StFees_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Fee", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postFeesListUrl = cons.url + cons.stFeeDetails;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient FeeClient = new WebClient();
            FeeClient.UploadValuesCompleted += FeeClient_UploadValuesCompleted;
            FeeClient.UploadValuesAsync(new System.Uri(postFeesListUrl), "POST", postvalues);
        }

        /// <summary>
        /// Parses the reply as FeeDetails. When success is 1 it opens StFeeDetails with the reply
        /// re-serialized under profileData; otherwise it shows msg.
        /// </summary>
        void FeeClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    JsonServ.student.FeeDetails feeListData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.FeeDetails>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (feeListData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StFeeDetails));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(feeListData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, feeListData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// Posts to the stLeaveRequest endpoint. StLeaveClient_UploadValuesCompleted receives the
        /// reply.
        /// </summary>
        void StLeaveRequest_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Leave Request", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postStLeaveReqUrl = cons.url + cons.stLeaveRequest;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient StLeaveClient = new WebClient();
            StLeaveClient.UploadValuesCompleted += StLeaveClient_UploadValuesCompleted;
            StLeaveClient.UploadValuesAsync(new System.Uri(postStLeaveReqUrl), "POST", postvalues);

        }

        /// <summary>
        /// Parses the reply as a LeaveStatus. Unlike most handlers here, it opens StLeaveRequest
        /// whether success is 1 or not, as long as the call itself returned without an error.
        /// </summary>
        void StLeaveClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    JsonServ.student.LeaveStatus leaveReqData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.LeaveStatus>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (leaveReqData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StLeaveRequest));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(leaveReqData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, leaveReqData.msg, ToastLength.Short).Show();

                        // After the msg toast, the failure branch builds the same three extras as
                        // the success branch. The leave screen therefore receives the reply even
                        // when success is not 1.
                        Intent intent = new Intent(this, typeof(StLeaveRequest));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(leaveReqData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                });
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

        /// <summary>
        /// The News tile posts to the stGetNews endpoint. The reply is handled by
        /// StNewsClient_UploadValuesCompleted.
        /// </summary>
        void StNews_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "News", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postStNewsUrl = cons.url + cons.stGetNews;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient StNewsClient = new WebClient();
            StNewsClient.UploadValuesCompleted += StNewsClient_UploadValuesCompleted;
            StNewsClient.UploadValuesAsync(new System.Uri(postStNewsUrl), "POST", postvalues);

        }

        /// <summary>
        /// Parses the reply as GetNews. When success is 1 it opens StGetNews; otherwise it shows
        /// msg and stays on the menu.
        /// </summary>
        void StNewsClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.GetNews getNewsData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.GetNews>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (getNewsData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StGetNews));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(getNewsData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, getNewsData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// Posts the user's fields to the stHomeWork endpoint. HomeworkClient_UploadValuesCompleted
        /// handles the reply.
        /// </summary>
        void StHomeWork_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Home Work", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postHomeWorkUrl = cons.url + cons.stHomeWork;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient HomeworkClient = new WebClient();
            HomeworkClient.UploadValuesCompleted += HomeworkClient_UploadValuesCompleted;
            HomeworkClient.UploadValuesAsync(new System.Uri(postHomeWorkUrl), "POST", postvalues);
        }

        /// <summary>
        /// Parses the reply as HomeWork. When success is 1 it opens StHomeWork with the usual three
        /// extras; otherwise it shows msg.
        /// </summary>
        void HomeworkClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.HomeWork homeworkData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.HomeWork>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (homeworkData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StHomeWork));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(homeworkData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, homeworkData.msg, ToastLength.Short).Show();
                    }
                });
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

        /// <summary>
        /// The StSchoolWork tile, whose toast reads Class Work, posts to the stClassWork endpoint.
        /// The reply goes to StClassWorkClient_UploadValuesCompleted.
        /// </summary>
        void StSchoolWork_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Class Work", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postStClassWorkUrl = cons.url + cons.stClassWork;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient StClassWorkClient = new WebClient();
            StClassWorkClient.UploadValuesCompleted += StClassWorkClient_UploadValuesCompleted;
            StClassWorkClient.UploadValuesAsync(new System.Uri(postStClassWorkUrl), "POST", postvalues);

        }

        /// <summary>
        /// Parses the reply as ClassWork. When success is 1 it opens StClassWork; otherwise it
        /// shows msg.
        /// </summary>
        void StClassWorkClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.ClassWork classworkData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.ClassWork>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (classworkData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StClassWork));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(classworkData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, classworkData.msg, ToastLength.Short).Show();
                    }
                });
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

        //Attendance
        void StAttendance_Click(object sender, EventArgs e)
        {
            // Posts the user's fields to the stAttendance endpoint.
            // AttendanceClient_UploadValuesCompleted receives the reply.
            Toast.MakeText(this, "Attendance", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postAttendanceUrl = cons.url + cons.stAttendance;

            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient AttendanceClient = new WebClient();
            AttendanceClient.UploadValuesCompleted += AttendanceClient_UploadValuesCompleted;
            AttendanceClient.UploadValuesAsync(new System.Uri(postAttendanceUrl), "POST", postvalues);
        }

        /// <summary>
        /// Parses the reply as Attendance and opens StAttendance in both branches. On success it
        /// first shows a second toast and passes all three extras.
        /// </summary>
        void AttendanceClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    JsonServ.student.Attendance attendanceData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.Attendance>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (attendanceData.success == 1)
                    {
                        Toast.MakeText(this, "Student Attendance", ToastLength.Short).Show();
                        Intent intent = new Intent(this, typeof(StAttendance));
                        intent.PutExtra("loggedUserDetails",loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(attendanceData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else {
                        Toast.MakeText(this, attendanceData.msg, ToastLength.Short).Show();

                        // The failure branch opens StAttendance after the msg toast as well. It
                        // passes the login JSON and the reply, but not schoolProfilePic.
                        Intent intent = new Intent(this, typeof(StAttendance));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(attendanceData));
                        StartActivity(intent);
                    }
                });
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

        //View Profile
        void StProfile_Click(object sender, EventArgs e)
        {
            // Requests the student profile from the stProfile endpoint.
            // StProfileViewClient_UploadValuesCompleted handles the reply and opens the read-only
            // view screen, StViewProfile.
            Toast.MakeText(this, "Profile View", ToastLength.Short).Show();
            //pass parameter
            NameValueCollection postvalues = new NameValueCollection();
            postvalues["uid"] = loggedUser.info[0].userid.ToString();
            postvalues["email"] = loggedUser.info[0].email;
            postvalues["role"] = loggedUser.info[0].role;
            Constants cons = new Constants();
            string postStProfileUrl = cons.url + cons.stProfile;



            // Writes the full request URL to the console before the request is sent.
            System.Console.WriteLine(postStProfileUrl);
            //progress dialog
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            //upload
            WebClient StProfileViewClient = new WebClient();
            StProfileViewClient.UploadValuesCompleted += StProfileViewClient_UploadValuesCompleted;
            StProfileViewClient.UploadValuesAsync(new System.Uri(postStProfileUrl), "POST", postvalues);
        }

        /// <summary>
        /// Writes the raw reply to the console, then decodes and parses it a second time as a
        /// StudentProfile. When success is 1 it opens StViewProfile; otherwise it shows msg.
        /// </summary>
        void StProfileViewClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if ((e.Error != null))
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }
                    // The body is decoded separately for logging and again for parsing. Both
                    // decodings come from the same e.Result bytes, so they produce the same text.
                    System.Console.WriteLine(System.Text.Encoding.UTF8.GetString(e.Result));
                    JsonServ.student.StudentProfile stProfileData = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonServ.student.StudentProfile>(System.Text.Encoding.UTF8.GetString(e.Result));
                    if (stProfileData.success == 1)
                    {
                        Intent intent = new Intent(this, typeof(StViewProfile));
                        intent.PutExtra("loggedUserDetails", loggedUserdetails);
                        intent.PutExtra("profileData", Newtonsoft.Json.JsonConvert.SerializeObject(stProfileData));
                        intent.PutExtra("schoolProfilePic", profilePicData?.schoolProfile);
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, stProfileData.msg, ToastLength.Short).Show();
                    }
                });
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

    }
}
