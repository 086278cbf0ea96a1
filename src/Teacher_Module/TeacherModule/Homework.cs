/*
 * Loads the teacher's classes from the class-list endpoint when the screen opens and shows one row
 * per class with its class, section and subject. OnCreate posts the user id and email
 * asynchronously behind a progress dialog. The completion handler keeps the parsed ClassList in a
 * field and builds the row strings from it in the same order. Tapping a row uses its position to
 * pick the matching ClassList entry and opens HomeWorkSub with that class id, subject and the
 * serialized login.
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
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Home Work", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class Homework : Activity
    {
        UserLogin loginresponse;
        ClassList classList;
        ProgressDialog pd;
        ListView classListView;
        List<string> stringClassList;
        /// <summary>
        /// These are static, so the last selected class id and subject are shared by every instance
        /// of this activity.
        /// </summary>
        static string classIdHomework;
        static string subjectTitle;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.homework);
            classListView = FindViewById<ListView>(Resource.Id.classListHomework);
            // The login arrives as JSON in the "loggedUserDetails" extra, and info[0] is used as
            // the signed-in teacher.
            loginresponse = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            NameValueCollection parameters = new NameValueCollection();
            parameters["userid"] = loginresponse.info[0].userid.ToString();
            parameters["email"] = loginresponse.info[0].email;
            Constants constants = new Constants();
            string urlClassList = constants.url + constants.classListTeacher;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            WebClient wcc = new WebClient();
            wcc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(ConnectClient_UploadValuesCompleted);
            wcc.UploadValuesAsync(new Uri(urlClassList), "POST", parameters);
            // Rows exist only after a successful reply fills the adapter, so classList is already
            // set before any row can be clicked.
            classListView.ItemClick += ClassListView_ItemClick;
        }

        void ClassListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {            
            // The position indexes classList.info directly because the rows were built from that
            // list in order. For example, the third row, position 2, maps to info[2].
            classIdHomework = classList.info[e.Position].classId;
            subjectTitle = classList.info[e.Position].subject;
            Intent submitHomeWork = new Intent(this, typeof(HomeWorkSub));
            submitHomeWork.PutExtra("classId", classIdHomework.ToString());
            submitHomeWork.PutExtra("title", subjectTitle);
            // The login is serialized back to JSON so HomeWorkSub can read it from the same extra
            // key.
            submitHomeWork.PutExtra("loggedUserDetails", JsonConvert.SerializeObject(loginresponse));
            StartActivity(submitHomeWork);
        }

        void ConnectClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        { try {
            RunOnUiThread(() =>
            {
                if (e.Error != null)
                {
                    Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    return;
                }
                this.classList = JsonConvert.DeserializeObject<ClassList>(System.Text.Encoding.UTF8.GetString(e.Result));
                if (classList.success == "true")
                {
                    stringClassList = new List<string>();
                    foreach (var i in classList.info)
                    {
                        // Each row shows, for example, "Class : 10 A" on one line and "Subject :
                        // Maths" on the next.
                        string s = "Class : " + i.teacherClass + " " + i.section + "\nSubject : " + i.subject;
                        stringClassList.Add(s);
                    }
                    ArrayAdapter<string> arrayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, stringClassList);
                    classListView.Adapter = arrayAdapter;
                    return;
                }
                else
                {
                    // When success is not "true", the list stays empty and the server message is
                    // shown.
                    Toast.MakeText(this, classList.msg, ToastLength.Long).Show();
                    return;
                }
            });
            // This is queued after the result handler, so the dialog closes after the list or the
            // message is shown.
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
