/*
 * Shows the vehicles listed in the profileData extra and, when one is tapped, asks the server for
 * that vehicle's current location before opening BusTracking. OnCreate deserializes the logged-in
 * user and the vehicle list from intent extras and fills the list with one line per vehicle, in
 * server order. The item-click handler posts the user's uid, email, role and the chosen vehicleId,
 * shows a blocking progress dialog and keeps the id in a field. The completion handler works on
 * the UI thread, forwards the reply to BusTracking and dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;
using Teacher_Module.Info.student;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.student;
using Newtonsoft.Json;
using System.Net;
using System.Collections.Specialized;
using Square.Picasso;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Vehicle List")]
    public class StVehicleList : Activity
    {
        /// <summary>
        /// One display line per vehicle; each line's index matches serverResponse.info, which the
        /// click handler relies on.
        /// </summary>
        private List<string> vehicleDetails = new List<string>();
        ListView stVehicleList;
        UserLogin loggedUser;
        /// <summary>
        /// Set on each tap and read later by the completion handler, so the id can travel with the
        /// intent to BusTracking.
        /// </summary>
        string vehicleId;
        JsonServ.student.VehicleList serverResponse;
        /// <summary>
        /// Shared by the click handler and the completion handler; each tap replaces it with a new
        /// dialog.
        /// </summary>
        private ProgressDialog pd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.stvehicle_home);

            loggedUser = JsonConvert.DeserializeObject<UserLogin>(Intent.GetStringExtra("loggedUserDetails"));
            // The vehicle list arrives already fetched as JSON in the profileData extra; this
            // screen does not request it.
            serverResponse = JsonConvert.DeserializeObject<JsonServ.student.VehicleList>(Intent.GetStringExtra("profileData"));
            stVehicleList = FindViewById<ListView>(Resource.Id.stVehicleList);
            stVehicleList.ItemClick += StVehicleList_ItemClick;
            ImageView schoolProfile = FindViewById<ImageView>(Resource.Id.stschoolProfilepic);
            foreach (Info.student.VehicleList vl in serverResponse.info)
            {
                // For example, name Bus A and regNumber 12 gives the line "Bus A ( 12 )".
                vehicleDetails.Add(vl.name + " ( " + vl.regNumber + " )");
            }

            using (var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, vehicleDetails))
            {
                stVehicleList.Adapter = adapter;
            }
            // Loads the school picture from the URL passed in the schoolProfilePic extra.
            Picasso.With(this).Load(Intent.GetStringExtra("schoolProfilePic")).Into(schoolProfile);
        }

        private void StVehicleList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Form fields for the location endpoint; the user fields come from the first login
            // record.
            NameValueCollection b = new NameValueCollection();
            b["uid"] = loggedUser.info[0].userid.ToString();
            b["email"] = loggedUser.info[0].email;
            b["role"] = loggedUser.info[0].role;
            // e.Position indexes serverResponse.info directly, which holds because the list lines
            // were built in the same order.
            b["vehicleId"] = serverResponse.info[e.Position].vehicleId;
            vehicleId = serverResponse.info[e.Position].vehicleId;

            Constants cc = new Constants();
            string url = cc.url + cc.stVehicleCurrentLoc;

            // Non-cancellable, indeterminate dialog that stays until the completion handler
            // dismisses it.
            pd = new ProgressDialog(this);
            pd.SetTitle("Requesting");
            pd.SetMessage("Please wait....");
            pd.SetCancelable(false);
            pd.Indeterminate = true;
            pd.Show();

            // UploadValuesAsync returns at once; the result arrives in
            // LocationClient_UploadValuesCompleted.
            WebClient client = new WebClient();
            client.UploadValuesCompleted += LocationClient_UploadValuesCompleted;
            client.UploadValuesAsync(new Uri(url), "POST", b);
        }

        /// <summary>
        /// Completion callback for the location request; view work is passed to the UI thread.
        /// </summary>
        private void LocationClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // A failed request only shows a toast; no screen is opened.
                    if (e.Error != null)
                    {
                        Toast.MakeText(this, "Server is Unable to respond Correctly", ToastLength.Long).Show();
                    }
                    else
                    {
                        // The response bytes are decoded as UTF-8 and parsed as a location reply.
                        var result = Encoding.UTF8.GetString(e.Result);
                        var localRes = JsonConvert.DeserializeObject<JsonServ.student.VehicleCurrentLoc>(result);
                        // Both branches open BusTracking with the serialized reply and the login
                        // details; only the success branch adds vehicleId, and the other branch
                        // first toasts the server message.
                        if (localRes.success == 1)
                        {
                            var intent = new Intent(this, typeof(BusTracking));
                            intent.PutExtra("profileData", JsonConvert.SerializeObject(localRes));
                            intent.PutExtra("loggedUserDetails", Intent.GetStringExtra("loggedUserDetails"));
                            intent.PutExtra("vehicleId", vehicleId);
                            StartActivity(intent);
                        }
                        else
                        {
                            Toast.MakeText(this, localRes.msg, ToastLength.Short).Show();
                            var intent = new Intent(this, typeof(BusTracking));
                            intent.PutExtra("profileData", JsonConvert.SerializeObject(localRes));
                            intent.PutExtra("loggedUserDetails", Intent.GetStringExtra("loggedUserDetails"));
                            StartActivity(intent);
                        }
                    }
                });
                // Dismisses the dialog on the UI thread after the result handling has been posted.
                RunOnUiThread(() =>
                {
                    pd.Dismiss();
                });
            }
            catch (Exception ex)
            {
                // Shows the exception text and closes the dialog if anything in the try block
                // throws.
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                pd.Dismiss();
            }
        }
    }
}
