/*
 * Lets a student pick a teacher from the profileData list, type a message and send it, and shows
 * earlier queries with their replies. OnCreate builds the teacher list, wires the send button and
 * item click, then at once posts the user's credentials to fetch past replies into the second
 * list. Tapping a teacher only records its position in clickposition; the send handler checks for
 * non-empty text and a chosen teacher before posting the message with that teacher's uid. Both
 * requests share one progress dialog field and report back through completion handlers that work
 * on the UI thread.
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
    [Activity(Label = "Teacher Msg/Reply")]
    public class TeacherChat : Activity
    {
        /// <summary>
        /// Display lines for the teacher list, index-aligned with serverResponse.info.
        /// </summary>
        private List<string> teacherDetails = new List<string>();
        Button btnMsgSub;
        /// <summary>
        /// Position of the chosen teacher; -1 means none is chosen, which blocks sending.
        /// </summary>
        int clickposition = -1;
        EditText msgToTeacher;
        ListView stTeacherChat, stChatReply;
        UserLogin loggedUser;
        JsonServ.student.TeacherProfileList serverResponse;
        /// <summary>
        /// Shared by the reply fetch and the send request; each request replaces it with a new
        /// dialog.
        /// </summary>
        private ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.stchatbox);
            // Create your application here
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<JsonServ.student.TeacherProfileList>(Intent.GetStringExtra("profileData"));

            stTeacherChat = FindViewById<ListView>(Resource.Id.stTeacherChat);
            stChatReply = FindViewById<ListView>(Resource.Id.stChatReply);
            btnMsgSub = FindViewById<Button>(Resource.Id.btnMsgSub);
            msgToTeacher = FindViewById<EditText>(Resource.Id.msgToTeacher);

            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.stschoolProfilepic));
            btnMsgSub.Click += BtnMsgSub_Click;

            foreach (Info.student.TeacherProfileList tl in serverResponse.info)
            {
                // For example, first name A, last name B and subject Maths give "Name : A B" with
                // "Subject : Maths" on a second line.
                teacherDetails.Add("Name : " + tl.teacherFname + " " + tl.teacherLname + "\nSubject : " + tl.teacherSubject);
            }

            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, teacherDetails))
            {
                stTeacherChat.Adapter = adapter;
            }
            // Registered after the adapter is set; the handler only stores the tapped position.
            stTeacherChat.ItemClick += StTeacherChat_ItemClick;

            // Reply history is requested with only uid, email and role from the first login
            // record.
            NameValueCollection b = new NameValueCollection();
            b["uid"] = loggedUser.info[0].userid.ToString();
            b["email"] = loggedUser.info[0].email;
            b["role"] = loggedUser.info[0].role;


            Constants cc = new Constants();
            string url = cc.url + cc.stChatReply;

            // Blocks the screen until ChatReplyClient_UploadValuesCompleted dismisses it.
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient client = new WebClient();
            client.UploadValuesCompleted += ChatReplyClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(url), "POST", b);
        }

        private void BtnMsgSub_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is rejected before the teacher check.
            if (msgToTeacher.Text.Trim() == "")
            {
                Toast.MakeText(this, "Type a msg to Send", ToastLength.Long).Show();
                return;
            }
            // Sending needs a teacher chosen from the list; otherwise no request is made.
            if (clickposition < 0)
            {
                Toast.MakeText(this, "Select a Teacher to Send", ToastLength.Long).Show();
                return;
            }
            NameValueCollection b = new NameValueCollection();
            b["uid"] = loggedUser.info[0].userid.ToString();
            b["email"] = loggedUser.info[0].email;
            b["role"] = loggedUser.info[0].role;
            // The trimmed text is sent, so leading and trailing spaces never reach the server.
            b["studentmsg"] = msgToTeacher.Text.Trim();
            // clickposition indexes serverResponse.info, which holds the teachers in the same
            // order as the list lines.
            b["teacherId"] = serverResponse.info[clickposition].teacherUid.ToString();
            Constants cc = new Constants();
            string url = cc.url + cc.stSubChatMsg;

            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            WebClient client = new WebClient();
            client.UploadValuesCompleted += ChatMsgClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(url), "POST", b);
        }

        /// <summary>
        /// Handles the send result: on success 1 it toasts the server message and closes the screen
        /// through OnBackPressed; otherwise it toasts the message and stays.
        /// </summary>
        private void ChatMsgClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    }
                    else
                    {
                        var result = Encoding.UTF8.GetString(e.Result);
                        var localRes = JsonConvert.DeserializeObject<SubChatMsg>(result);
                        if (localRes.success == 1)
                        {
                            Toast.MakeText(this, localRes.msg, ToastLength.Short).Show();
                            OnBackPressed();
                        }
                        else
                        {
                            Toast.MakeText(this, localRes.msg, ToastLength.Short).Show();
                        }
                    }
                });
                // Dismisses the shared dialog after the result handling has been posted.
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
        /// Handles the reply-history fetch started in OnCreate and fills stChatReply on success.
        /// </summary>
        private void ChatReplyClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    }
                    else
                    {
                        var result = Encoding.UTF8.GetString(e.Result);
                        var localRes = JsonConvert.DeserializeObject<ChatReply>(result);
                        if (localRes.success == 1)
                        {
                            List<string> replyDetails = new List<string>();
                            foreach (Info.student.ChatReply cll in localRes.info)
                            {
                                // Each entry becomes four labelled lines: query, message date, who
                                // replied and the reply.
                                replyDetails.Add("Query :" + cll.query + "\nMsg Date :" + cll.msg_date + "\nReplied by : " + cll.repliedby + "\nReply : " + cll.reply);
                            }
                            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, replyDetails))
                            {
                                stChatReply.Adapter = adapter;
                            }
                        }
                        else
                        {
                            // When success is not 1, the reply list stays empty and only the
                            // server message is shown.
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
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }

        /// <summary>
        /// Sets a fresh adapter over the same teacher lines, then records which teacher was tapped
        /// for the next send.
        /// </summary>
        private void StTeacherChat_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, teacherDetails))
            {
                stTeacherChat.Adapter = adapter;
            }
            clickposition = e.Position;
        }
    }
}
