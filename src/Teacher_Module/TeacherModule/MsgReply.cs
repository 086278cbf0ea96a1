/*
 * Lets the teacher answer one received message. It rebuilds the login record and the whole message
 * list from JSON extras and picks the entry at the passed index. It shows that sender's name, roll
 * number and query, and posts the typed reply with the entry's msg_id to the teacherSubMsgReply
 * endpoint. A reply with success 1 shows the server message and brings the menu back to the front;
 * Cancel returns to the menu without sending.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "MsgReply")]
    public class MsgReply : Activity
    {
        private UserLogin userLoggedIn;
        private Chatmsg chatmsgs;
        /// <summary>
        /// Position of the message being answered in chatmsgs.info; it selects both the sender
        /// shown on screen and the msg_id sent with the reply.
        /// </summary>
        private int index;
        private EditText details;
        private EditText query;
        private EditText reply;
        private Button submit;
        private Button cancel;
        private ProgressDialog pd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Extras are read under "userDetails", "msgDetails" and "index", not the
            // "loggedUserDetails" key the menu uses for its children.
            userLoggedIn = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("userDetails"));
            chatmsgs = JsonConvert.DeserializeObject<Chatmsg>(Intent.GetStringExtra("msgDetails"));
            // The index arrives as a string: "3" parses to 3 and selects the fourth entry, while a
            // missing extra (null) converts to 0, the first entry.
            index = Convert.ToInt16(Intent.GetStringExtra("index"));
            SetContentView(Resource.Layout.messagereply);

            details = FindViewById<EditText>(Resource.Id.details);
            query = FindViewById<EditText>(Resource.Id.query);
            reply = FindViewById<EditText>(Resource.Id.reply);
            submit = FindViewById<Button>(Resource.Id.submit);
            cancel = FindViewById<Button>(Resource.Id.cancel);

            details.Text = "Name : " + chatmsgs.info[index].name + " Roll no. : " + chatmsgs.info[index].rollno;
            query.Text = "Query : " + chatmsgs.info[index].msg;
            submit.Click += Submit_Click;
            cancel.Click += Cancel_Click;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Intent home = new Intent();
            home.SetClass(this.BaseContext, typeof(Menu));
            // ReorderToFront brings an existing Menu instance in this task to the top instead of
            // stacking a new one.
            home.SetFlags(ActivityFlags.ReorderToFront);
            StartActivity(home);
        }

        private void Submit_Click(object sender, EventArgs e)
        {
            // Replies shorter than 10 characters are refused before any request: "Thanks!" (7)
            // shows the toast, "Thank you all" (13) is sent.
            if (reply.Text.Length < 10)
            {
                Toast.MakeText(this, "Please Reply Correctly", ToastLength.Long).Show();
                return;
            }
            NameValueCollection logindata = new NameValueCollection();
            logindata["uid"] = userLoggedIn.info[0].userid.ToString();
            logindata["role"] = userLoggedIn.info[0].role;
            logindata["email"] = userLoggedIn.info[0].email;
            // The msg_id comes from the same entry shown on screen, tying the reply to that
            // message.
            logindata["msgid"] = chatmsgs.info[index].msg_id;
            logindata["msgreply"] = reply.Text;
            Constants constants = new Constants();
            string serverurl = constants.url + constants.teacherSubMsgReply;
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();
            var client = new WebClient();
            client.UploadValuesCompleted += MsgReplyClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(serverurl), "POST", logindata);
        }

        /// <summary>
        /// Follows the menu's completion pattern: it returns early when e.Error is set, and a
        /// separately posted action dismisses the dialog in every case.
        /// </summary>
        private void MsgReplyClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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

                    Teacher_Module.JsonServ.teacher.SubMsgReply msgreply = JsonConvert.DeserializeObject<Teacher_Module.JsonServ.teacher.SubMsgReply>(Encoding.UTF8.GetString(e.Result));
                    // Both branches show the server's msg, but only success 1 returns to the menu;
                    // otherwise the typed reply stays for another try.
                    if (msgreply.success == 1)
                    {
                        Toast.MakeText(this, msgreply.msg, ToastLength.Short).Show();
                        Intent home = new Intent();
                        home.SetClass(this.BaseContext, typeof(Menu));
                        home.SetFlags(ActivityFlags.ReorderToFront);
                        StartActivity(home);
                    }
                    else
                    {
                        Toast.MakeText(this, msgreply.msg, ToastLength.Short).Show();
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
