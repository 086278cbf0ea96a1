/*
 * Shows a student's class-work list: OnCreate reads JSON strings passed in the launching intent,
 * deserializes them, and turns each class-work entry into a display string. A list view shows
 * these strings through an ArrayAdapter. A picture whose address comes from another intent extra
 * is loaded into the header image with Picasso.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using Teacher_Module.JsonServ;
using Newtonsoft.Json;
using System.Collections.Generic;
using Teacher_Module.JsonServ.student;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Class Work")]
    public class StClassWork : Activity
    {
        ListView stClassWork;

        /// <summary>
        /// Holds one formatted string per class-work entry, in the order the response lists them,
        /// and backs the adapter.
        /// </summary>
        List<string> classworkDetails = new List<string>();

        UserLogin loggedUser;
        ClassWork serverResponse;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, or they find no views.
            SetContentView(Resource.Layout.StClassWork);
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            serverResponse = JsonConvert.DeserializeObject<ClassWork>(Intent.GetStringExtra("profileData"));

            stClassWork = FindViewById<ListView>(Resource.Id.stClassworkList);


            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.imgstClasswork));

            foreach (Teacher_Module.Info.student.ClassWork cw in serverResponse.info)
            {
                // The Subject line is filled from the entry's title field.
                string details = "Date : " + cw.dateClassWork + "\nSubject : " + cw.title + "\nClass Work : " + cw.description;
                classworkDetails.Add(details);
            }

            // SimpleListItem1 shows each string in one text item, and the embedded newlines split
            // it into three lines.
            ArrayAdapter<string> adapter_stClassWork = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, classworkDetails);
            stClassWork.Adapter = adapter_stClassWork;
        }

    }
}
