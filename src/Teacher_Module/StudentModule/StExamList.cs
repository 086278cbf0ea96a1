/*
 * Shows the student's exams from JSON passed in the starting Intent. Tapping one posts the user's
 * id, email and role plus that exam's id to the report-card endpoint. The reply is parsed on the
 * UI thread and, on success, replaces the exam names in the same ListView with one text row per
 * subject. A progress dialog blocks the screen from the POST until the reply is handled.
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
    [Activity(Label = "Exam Details/Report")]
    public class StExamList : Activity
    {

        /// <summary>
        /// Exam names in the same order as serverResponse.info, so a row position maps straight
        /// back to its exam entry.
        /// </summary>
        List<string> examDetails = new List<string>();
        private ListView stExamList;
        private UserLogin loggedUser;
        /// <summary>
        /// Holds the exam list for the activity's life; the completion handler's local variable of
        /// the same name does not replace it.
        /// </summary>
        private ExamList serverResponse;
        private ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StExamList);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            // Both extras must hold JSON that the caller serialized; loggedUser.info[0] supplies
            // the credentials for later requests.
            serverResponse = JsonConvert.DeserializeObject<ExamList>(Intent.GetStringExtra("profileData"));

            stExamList = FindViewById<ListView>(Resource.Id.StExamList);

            foreach (Info.student.ExamList data in serverResponse.info)
            {
                examDetails.Add(data.name);
            }
            ArrayAdapter <string> adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, examDetails);
            stExamList.Adapter = adapterOn;
            stExamList.ItemClick += StExamList_ItemClick;

            var image = FindViewById<ImageView>(Resource.Id.stExam);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(image);
        }

        /// <summary>
        /// e.Position indexes serverResponse.info, which works because examDetails was filled from
        /// it in order; tapping the third row sends info[2].exam_id.
        /// </summary>
        private void StExamList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            NameValueCollection parameters = new NameValueCollection();
            parameters["uid"] = loggedUser.info[0].userid.ToString();
            parameters["email"] = loggedUser.info[0].email;
            parameters["role"] = loggedUser.info[0].role;
            parameters["examid"] = serverResponse.info[e.Position].exam_id.ToString();

            var constants = new Constants();
            string myServiceUri = constants.url + constants.stReportCard;

            // Not cancelable, so the user can't tap another exam while this request is pending.
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient ReportClient = new WebClient();
            ReportClient.UploadValuesCompleted += ReportClient_UploadValuesCompleted;
            ReportClient.UploadValuesAsync(new Uri(myServiceUri), "POST", parameters);
        }
        private void ReportClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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
                    // Reached only when no transport error occurred; the body is decoded as UTF-8
                    // before JSON parsing.
                    var result = Encoding.UTF8.GetString(e.Result);
                    var serverResponse = JsonConvert.DeserializeObject<ReportCard>(result);
                    // Any success value other than 1 shows the server's msg and leaves the exam
                    // list in place.
                    if (serverResponse.success == 1)
                    {
                        var reportDetails = new List<string>();
                        foreach (Info.student.ReportCard user in serverResponse.info)
                        {
                            // Each subject becomes one four-line row: subject, maximum marks,
                            // marks obtained and comment, separated by newlines.
                            string examDetail = "Subject Name : " + user.subject_name +"\nMaximum Marks : "+ user.max_mark +"\nMarks Obtained : "+ user.mark_obtained +"\nComment : "+ user.comment;
                            reportDetails.Add(examDetail);
                        }
                        using (ArrayAdapter<string> adapterOn = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, reportDetails))
                        {
                            stExamList.Adapter = adapterOn;
                        }
                        // The rows now describe subjects, not exams, so the click handler is
                        // detached; otherwise a tap would index the exam list with a subject row's
                        // position.
                        stExamList.ItemClick -= StExamList_ItemClick;
                    }
                    else
                        Toast.MakeText(this, serverResponse.msg, ToastLength.Short).Show();
                });
                // Posted after the handling lambda, so the dialog closes only after the response
                // has been shown.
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
}
