using Android.App;
using Android.Widget;
using Android.OS;
using Square.Picasso;
using Teacher_Module.JsonServ;
using Newtonsoft.Json;

namespace Teacher_Module.StudentModule
{
    /// <summary>
    /// Shows one month of attendance as a grid of 31 day cells, colouring each cell by the status
    /// reported for that day. All data arrives as JSON strings in the launching Intent, and nothing
    /// is fetched here.
    /// </summary>
    [Activity(Label = "Attendance")]
    public class StAttendance : Activity
    {
        UserLogin loggedUser;
        /// <summary>
        /// Holds the parsed "profileData" extra. Its info list drives the cell colours, and its
        /// month and year fill the header.
        /// </summary>
        Teacher_Module.JsonServ.student.Attendance serverResponse;

        /// <summary>
        /// Field tvN is bound to layout id stN, so the number in the name is the day of the month
        /// it colours. The layout must define all 31 ids. Otherwise FindViewById returns null and
        /// colouring that day throws.
        /// </summary>
        TextView tv1; TextView tv2; TextView tv3; TextView tv4; TextView tv5; TextView tv6; TextView tv7;
        TextView tv8; TextView tv9; TextView tv10; TextView tv11; TextView tv12; TextView tv13; TextView tv14;
        TextView tv15; TextView tv16; TextView tv17; TextView tv18; TextView tv19; TextView tv20; TextView tv21;
        TextView tv22; TextView tv23; TextView tv24; TextView tv25; TextView tv26; TextView tv27; TextView tv28;
        TextView tv29; TextView tv30; TextView tv31;
        TextView currentMonth;

        /// <summary>
        /// Everything is rebuilt from the Intent extras each time this runs. The grid shows only
        /// what the caller passed at launch.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StAttendance);
            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));

            // The caller must supply the attendance JSON under "profileData". The result is used
            // below without a null check, so a missing or empty payload fails during creation.
            serverResponse = JsonConvert.DeserializeObject<Teacher_Module.JsonServ.student.Attendance>(Intent.GetStringExtra("profileData"));

            currentMonth = FindViewById<TextView>(Resource.Id.currentMonth);
            // Month and year are joined as plain text with a comma and a space between them. No
            // date parsing or formatting is applied.
            currentMonth.Text = serverResponse.currentMonth + ", " + serverResponse.currentYear;

            // These lookups must run before the loop below. MarkAttendance reads the fields and
            // would hit null references if it were called first.
            tv1 = FindViewById<TextView>(Resource.Id.st1);
            tv2 = FindViewById<TextView>(Resource.Id.st2);
            tv3 = FindViewById<TextView>(Resource.Id.st3);
            tv4 = FindViewById<TextView>(Resource.Id.st4);
            tv5 = FindViewById<TextView>(Resource.Id.st5);
            tv6 = FindViewById<TextView>(Resource.Id.st6);
            tv7 = FindViewById<TextView>(Resource.Id.st7);
            tv8 = FindViewById<TextView>(Resource.Id.st8);
            tv9 = FindViewById<TextView>(Resource.Id.st9);
            tv10 = FindViewById<TextView>(Resource.Id.st10);
            tv11 = FindViewById<TextView>(Resource.Id.st11);
            tv12 = FindViewById<TextView>(Resource.Id.st12);
            tv13 = FindViewById<TextView>(Resource.Id.st13);
            tv14 = FindViewById<TextView>(Resource.Id.st14);
            tv15 = FindViewById<TextView>(Resource.Id.st15);
            tv16 = FindViewById<TextView>(Resource.Id.st16);
            tv17 = FindViewById<TextView>(Resource.Id.st17);
            tv18 = FindViewById<TextView>(Resource.Id.st18);
            tv19 = FindViewById<TextView>(Resource.Id.st19);
            tv20 = FindViewById<TextView>(Resource.Id.st20);
            tv21 = FindViewById<TextView>(Resource.Id.st21);
            tv22 = FindViewById<TextView>(Resource.Id.st22);
            tv23 = FindViewById<TextView>(Resource.Id.st23);
            tv24 = FindViewById<TextView>(Resource.Id.st24);
            tv25 = FindViewById<TextView>(Resource.Id.st25);
            tv26 = FindViewById<TextView>(Resource.Id.st26);
            tv27 = FindViewById<TextView>(Resource.Id.st27);
            tv28 = FindViewById<TextView>(Resource.Id.st28);
            tv29 = FindViewById<TextView>(Resource.Id.st29);
            tv30 = FindViewById<TextView>(Resource.Id.st30);
            tv31 = FindViewById<TextView>(Resource.Id.st31);

            // Picasso loads the image asynchronously. The grid is coloured without waiting for it.
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(FindViewById<ImageView>(Resource.Id.imageViewAttStud));
            // An empty info list leaves every cell at its layout default, and a null list throws.
            // If the same day appears twice, the later entry wins, provided its status is 0, 1 or
            // 2.
            foreach (Teacher_Module.Info.student.Attendance ar1 in serverResponse.info)
            {
                MarkAttendance(ar1.date_short, ar1.status);
            }
        }

        /// <summary>
        /// Colours the cell for day `dated`: status 0 gives DarkOrange, 1 gives DarkGreen and 2
        /// gives Red. Any other status, or a day outside 1–31, leaves every view untouched. Once
        /// coloured, a cell is never reset to its default here.
        /// </summary>
        void MarkAttendance(int dated,int status)
        {
            // Every case repeats the same three-way status test on a different field. A change to
            // the colour rules has to be made in all 31 cases.
            switch (dated)
            {
                // Day 1 maps to the first cell. There is no case 0, so zero-based day numbers
                // would shift nothing and silently drop the first day.
                case 1:
                    if (status == 0)
                        tv1.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv1.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv1.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 2:
                    if (status == 0)
                        tv2.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv2.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv2.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 3:
                    if (status == 0)
                        tv3.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv3.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv3.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 4:
                    if (status == 0)
                        tv4.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv4.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv4.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 5:
                    if (status == 0)
                        tv5.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv5.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv5.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 6:
                    if (status == 0)
                        tv6.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv6.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv6.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 7:
                    if (status == 0)
                        tv7.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv7.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv7.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 8:
                    if (status == 0)
                        tv8.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv8.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv8.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 9:
                    if (status == 0)
                        tv9.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv9.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv9.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 10:
                    if (status == 0)
                        tv10.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv10.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv10.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 11:
                    if (status == 0)
                        tv11.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv11.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv11.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 12:
                    if (status == 0)
                        tv12.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv12.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv12.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 13:
                    if (status == 0)
                        tv13.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv13.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv13.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 14:
                    if (status == 0)
                        tv14.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv14.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv14.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 15:
                    if (status == 0)
                        tv15.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv15.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv15.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 16:
                    if (status == 0)
                        tv16.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv16.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv16.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 17:
                    if (status == 0)
                        tv17.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv17.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv17.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 18:
                    if (status == 0)
                        tv18.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv18.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv18.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 19:
                    if (status == 0)
                        tv19.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv19.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv19.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 20:
                    if (status == 0)
                        tv20.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv20.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv20.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 21:
                    if (status == 0)
                        tv21.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv21.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv21.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 22:
                    if (status == 0)
                        tv22.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv22.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv22.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 23:
                    if (status == 0)
                        tv23.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv23.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv23.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 24:
                    if (status == 0)
                        tv24.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv24.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv24.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 25:
                    if (status == 0)
                        tv25.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv25.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv25.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 26:
                    if (status == 0)
                        tv26.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv26.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv26.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 27:
                    if (status == 0)
                        tv27.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv27.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv27.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 28:
                    if (status == 0)
                        tv28.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv28.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv28.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 29:
                    if (status == 0)
                        tv29.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv29.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv29.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                case 30:
                    if (status == 0)
                        tv30.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv30.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv30.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
                // 31 is the highest case. Cells for days past the end of a shorter month stay at
                // their default unless such a day is sent.
                case 31:
                    if (status == 0)
                        tv31.SetBackgroundColor(Android.Graphics.Color.DarkOrange);
                    else if (status == 1)
                        tv31.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    else if (status == 2)
                        tv31.SetBackgroundColor(Android.Graphics.Color.Red);
                    break;
            }
        }
    }
}
