/*
 * Signs the user in. OnCreate shows the Main layout and wires the login button. The click handler
 * checks both fields and posts them as a form to the login address built from Constants. The
 * completion handler reads the JSON reply: on success it saves the raw reply to shared
 * preferences, opens the next screen chosen by role and finishes this activity; otherwise it shows
 * the server's message. The pd field links the two handlers, since the click creates and shows the
 * dialog and the completion dismisses it.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.StudentModule;

namespace Teacher_Module
{
    [Activity(Label = "O S K Pelvonia", Icon = "@drawable/icon", Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class MainActivity : Activity
    {
        private EditText username;
        private EditText password;
        private Button btnLogin;
        private ProgressDialog pd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            username = FindViewById<EditText>(Resource.Id.editUsername);
            password = FindViewById<EditText>(Resource.Id.editPassword);
            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);

            btnLogin.Click += BtnLogin_Click;
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input stops here with a toast and sends no request. The
            // username is sent trimmed, but the password is sent as typed, so any spaces around it
            // are kept.
            if (username.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter your username.", ToastLength.Short).Show();
                return;
            }
            if (password.Text.Trim() == "")
            {
                Toast.MakeText(this, "Enter your password.", ToastLength.Short).Show();
                return;
            }

            NameValueCollection logindata = new NameValueCollection();
            logindata["username"] = username.Text.Trim();
            logindata["password"] = password.Text;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.login;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            // Not cancelable, so the dialog stays up until the completion handler dismisses it.
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += LoginClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        private void LoginClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // After a network or HTTP failure e.Result cannot be read, so the handler
                    // returns before decoding it. The dismiss posted separately below still closes
                    // the dialog.
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                        return;
                    }

                    string login_response = Encoding.UTF8.GetString(e.Result);
                    UserLogin loginres = JsonConvert.DeserializeObject<UserLogin>(login_response);
                    // success is compared with the string "true", not a boolean.
                    if (loginres.success == "true")
                    {
                        // Stores the whole JSON reply rather than the parsed object, so anything
                        // reading it back has to deserialize it again.
                        var editor = Android.App.Application.Context.GetSharedPreferences("LogingDetails", FileCreationMode.Private).Edit();
                        editor.PutString("UserLoggedIn", login_response);
                        editor.Apply();

                        // Only the role of the first info entry is checked: "teacher" opens the
                        // teacher menu, and any other value opens the student menu.
                        var intent = new Intent(this, loginres.info[0].role == "teacher" ? typeof(TeacherModule.Menu) : typeof(StuentMenu));
                        intent.PutExtra("loginresponse", login_response);
                        StartActivity(intent);
                        Finish();
                    }
                    else
                    {
                        Toast.MakeText(this, loginres.msg, ToastLength.Short).Show();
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
