/*
 * Lists the chat messages passed in by the caller and opens a reply screen for the one that is
 * tapped. OnCreate reads the login and message JSON from the intent and formats one four-line row
 * per message. A tap forwards the whole message set, the login details and the tapped position so
 * MsgReply can find the message.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Chat")]
    public class Chat : Activity
    {
        UserLogin userLoggedIn;
        Chatmsg chatmsgs;
        ListView chatmsgview;
        /// <summary>
        /// Built in the same order as chatmsgs.info, so a row's position is also the index of its
        /// message.
        /// </summary>
        List<string> msgList = new List<string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.Chat);

            // taking list view of classes
            chatmsgview = FindViewById<ListView>(Resource.Id.lsChatMsg);

            userLoggedIn = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            chatmsgs = JsonConvert.DeserializeObject<Chatmsg>(Intent.GetStringExtra("serverResponse"));

            foreach (Info.teacher.Chatmsg item in chatmsgs.info)
            {
                msgList.Add("Name : " + item.name + "\nRoll No. : "
                    + item.rollno + "\nDate : " + item.msg_date + "\nMessage : " + item.msg);
            }

            ArrayAdapter<String> msgVar = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, msgList);
            chatmsgview.Adapter = msgVar;
            Toast.MakeText(this, "Click on the Message to Reply", ToastLength.Long).Show();

            chatmsgview.ItemClick += Chatmsgview_ItemClick;

        }

        private void Chatmsgview_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The position travels as a string; for example, tapping the third row sends "2",
            // which indexes the full message set passed under msgDetails.
            StartActivity(new Intent(this, typeof(MsgReply))
                        .PutExtra("index", e.Position.ToString())
                        .PutExtra("userDetails", JsonConvert.SerializeObject(userLoggedIn))
                        .PutExtra("msgDetails", JsonConvert.SerializeObject(chatmsgs)));
        }
    }
}
