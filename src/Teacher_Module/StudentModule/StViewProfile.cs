/*
 * Displays a student's profile that arrives as JSON in the profileData extra, with no network
 * call. OnCreate looks up each text view, deserializes the login and profile extras, loads the
 * student and school pictures with Picasso, and writes one labelled line per field from the first
 * profile record.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;
using Square.Picasso;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Profile View")]
    public class StViewProfile : Activity
    {
        /// <summary>
        /// One view per displayed field, each filled once in OnCreate with a fixed label prefix.
        /// </summary>
        TextView stName, stDob, stFather, stRoll, stAdmissionNo, stAddress, stCity, stState, stPinCode, stMobile, stContact, stEmail, stMother, stAdhar, stClassName;
        UserLogin loggedUser;
        StudentProfile serverResponse;
        ImageView stProfileImg;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.stprofiledes);

            // Views are looked up after SetContentView because they belong to the stprofiledes
            // layout.
            stName = FindViewById<TextView>(Resource.Id.stName);
            stDob = FindViewById<TextView>(Resource.Id.stDob);
            stFather = FindViewById<TextView>(Resource.Id.stFather);
            stRoll = FindViewById<TextView>(Resource.Id.stRoll);
            stAdmissionNo = FindViewById<TextView>(Resource.Id.stAdmissionNo);
            stAddress = FindViewById<TextView>(Resource.Id.stAddress);
            stCity = FindViewById<TextView>(Resource.Id.stCity);
            stState = FindViewById<TextView>(Resource.Id.stState);
            stPinCode = FindViewById<TextView>(Resource.Id.stPinCode);
            stMobile = FindViewById<TextView>(Resource.Id.stMobile);
            stContact = FindViewById<TextView>(Resource.Id.stContact);
            stEmail = FindViewById<TextView>(Resource.Id.stEmail);
            stMother = FindViewById<TextView>(Resource.Id.stMother);
            stAdhar = FindViewById<TextView>(Resource.Id.stAdhar);
            stClassName = FindViewById<TextView>(Resource.Id.stClass);
            stProfileImg = FindViewById<ImageView>(Resource.Id.stprofileimage);

            // Both extras must hold JSON of the expected shape, and the profile needs at least one
            // info entry because every field reads info[0].
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            serverResponse = JsonConvert.DeserializeObject<StudentProfile>(Intent.GetStringExtra("profileData"));
            // The student picture URL comes from the profile record, the school picture from a
            // separate extra.
            Picasso.With(this).Load(serverResponse.info[0].picLink).Into(stProfileImg);
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.stschoolProfilepic));
            // Each line is label plus raw value, e.g. "Name : " followed by the name; a null value
            // leaves only the label.
            stName.Text = "Name : " + serverResponse.info[0].name;
            stDob.Text = "D. O. B. : " + serverResponse.info[0].dob;
            stFather.Text = "Father Name : " + serverResponse.info[0].fatherName;
            stRoll.Text = "Class Roll No : " + serverResponse.info[0].rollNo;
            stAdmissionNo.Text = "Admission NO : " + serverResponse.info[0].admissionNo;
            stAddress.Text = "Address : " + serverResponse.info[0].address;
            stCity.Text = "City : " + serverResponse.info[0].city;
            stState.Text = "State : " + serverResponse.info[0].state;
            stPinCode.Text = "Pin Code : " + serverResponse.info[0].pinCode;
            stMobile.Text = "Mobile Number : " + serverResponse.info[0].mobile;
            stContact.Text = "Contact : " + serverResponse.info[0].contact;
            stEmail.Text = "Email : " + serverResponse.info[0].email;
            stMother.Text = "Mother Name : " + serverResponse.info[0].motherName;
            stAdhar.Text = "Adhar No. : " + serverResponse.info[0].adharNumber;
            stClassName.Text = "Class : " + serverResponse.info[0].className;
        }

    }
}
