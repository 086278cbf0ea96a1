/*
 * Picks the first screen at launch from a login saved in shared preferences: with nothing saved it
 * opens MainActivity, otherwise it parses the saved JSON and opens the teacher or student menu by
 * role. Each branch that starts an activity passes the raw JSON along and then finishes the
 * splash.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Newtonsoft.Json;
using static Teacher_Module.Resource;
using Teacher_Module.JsonServ;
using Teacher_Module.StudentModule;
using Teacher_Module.TeacherModule;

namespace Teacher_Module
{
    [Activity(Label = "O S K Pelvonia", MainLauncher = true, Icon = "@drawable/icon",Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class Splash : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A missing key returns the empty-string default, which means no saved login.
            string login_response= Android.App.Application.Context.GetSharedPreferences("LogingDetails", FileCreationMode.Private).GetString("UserLoggedIn", string.Empty);
            if (login_response == string.Empty)
            {
                var intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
                // Finishing removes the splash from the back stack, so Back does not return to it.
                Finish();
            }
            else
            {
                UserLogin loginres = JsonConvert.DeserializeObject<UserLogin>(login_response);
                // Only the first info entry's role is checked; any other role starts nothing and
                // leaves the splash open.
                if(loginres.info[0].role == "teacher")
                {
                    var intent = new Intent(this, typeof(TeacherModule.Menu));
                    // The unparsed JSON is forwarded under "loginresponse", so the menu parses it
                    // again itself.
                    intent.PutExtra("loginresponse", login_response);
                    StartActivity(intent);
                    Finish();
                }
                else if(loginres.info[0].role == "student")
                {
                    var intent = new Intent(this, typeof(StuentMenu));
                    intent.PutExtra("loginresponse", login_response);
                    StartActivity(intent);
                    Finish();
                }
            }
        }
    }
}
