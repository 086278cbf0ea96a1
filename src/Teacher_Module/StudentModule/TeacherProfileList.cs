/*
 * Shows the teachers from the profileData extra and, on a tap, fetches that teacher's full profile
 * and replaces the list with it. OnCreate fills one line per teacher with name and subject and
 * hooks the item click. The click handler posts the user's credentials plus the teacher uid and
 * shows a progress dialog. On a success reply the list is cleared, shows a single detail entry
 * built from info[0], and the click handler is detached.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;
using Square.Picasso;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Teacher Profile")]
    public class TeacherProfileList : Activity
    {
        /// <summary>
        /// Holds the teacher lines at first, then only the chosen teacher's detail line after a
        /// successful fetch.
        /// </summary>
        private List<string> teacherDetails = new List<string>();
        ListView stTeacherProfile;
        UserLogin loggedUser;
        JsonServ.student.TeacherProfileList serverResponse;
        private ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.stteacherprofile);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<JsonServ.student.TeacherProfileList>(Intent.GetStringExtra("profileData"));

            stTeacherProfile = FindViewById<ListView>(Resource.Id.stTeacherProfile);

            // Line order matches serverResponse.info, so a tapped position maps to the same
            // teacher.
            foreach (Info.student.TeacherProfileList tl in serverResponse.info)
            {
                teacherDetails.Add("Name : " + tl.teacherFname + " " + tl.teacherLname + "\nSubject : " + tl.teacherSubject);
            }

            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, teacherDetails))
            {
                stTeacherProfile.Adapter = adapter;
            }
            // Attached after the adapter is set; removed again once a profile has been shown.
            stTeacherProfile.ItemClick += StTeacherProfile_ItemClick;
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.stschoolProfilepic));
        }

        private void StTeacherProfile_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Posts uid, email and role from the first login record, plus tid, the tapped
            // teacher's uid.
            NameValueCollection b = new NameValueCollection();
            b["uid"] = loggedUser.info[0].userid.ToString();
            b["email"] = loggedUser.info[0].email;
            b["role"] = loggedUser.info[0].role;
            b["tid"] = serverResponse.info[e.Position].teacherUid.ToString();

            Constants cc = new Constants();
            string url = cc.url + cc.stTeacherProfile;

            // Stays up until the completion handler dismisses it.
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient client = new WebClient();
            client.UploadValuesCompleted += TeacherProfileClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(url), "POST", b);
        }

        /// <summary>
        /// Completion handler for the profile request; view work is done through RunOnUiThread.
        /// </summary>
        private void TeacherProfileClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.Error != null)
                    {
                        // The list is left unchanged, so the user can tap a teacher again.
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    }
                    else
                    {
                        var result = Encoding.UTF8.GetString(e.Result);
                        var localRes = JsonConvert.DeserializeObject<TeacherProfile>(result);
                        if (localRes.success == 1)
                        {
                            // Clearing the shared list and setting a new adapter swaps the teacher
                            // lines for one detail entry.
                            teacherDetails.Clear();
                            // Only the first info record is used; it gives five labelled lines:
                            // name, father name, email, mobile and contact.
                            teacherDetails.Add("Name : " + localRes.info[0].name + "\nFather Name : " + localRes.info[0].fatherName + "\nEmail : " + localRes.info[0].email + "\nMobile : " + localRes.info[0].mobile + "\nContact : " + localRes.info[0].contact);
                            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, teacherDetails))
                            {
                                stTeacherProfile.Adapter = adapter;
                            }
                            // Detaching stops taps on the detail line from posting another request
                            // for whichever teacher sits at that position in serverResponse.info.
                            stTeacherProfile.ItemClick -= StTeacherProfile_ItemClick;
                        }
                        else
                        {
                            // When success is not 1, the teacher list stays and its click handler
                            // remains attached.
                            Toast.MakeText(this, localRes.msg, ToastLength.Short).Show();
                        }
                    }
                });
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception ex)
            {
                // Shows the exception text and closes the dialog if the try block throws.
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }
    }
}
