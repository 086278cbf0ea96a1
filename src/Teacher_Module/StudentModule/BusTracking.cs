/*
 * Shows a bus's position on a Google map and refreshes it every 40 seconds. OnCreate reads the
 * first position and the logged-in user from JSON intent extras, asks the map fragment for its
 * map, and starts a System.Timers timer. OnMapReady centres the map on that first position and
 * places the bus marker. Each timer tick POSTs the user's id, email and role with the vehicleId
 * extra, and the completion handler redraws the marker from the reply on the UI thread. Pressing
 * back or destroying the activity stops the timer.
 */
using System;
using System.Collections.Specialized;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using System.Net;
using System.Timers;
using Teacher_Module.JsonServ.student;

namespace Teacher_Module.StudentModule
{
    [Activity(Label = "Bus Tracking")]
    public class BusTracking : Activity, IOnMapReadyCallback
    {
        #region variables
        /// <summary>
        /// Set only in OnMapReady; both the first draw and each refresh draw through it.
        /// </summary>
        private GoogleMap mMap;

        private UserLogin loggedUser;
        /// <summary>
        /// Position passed in by the caller; only its first info entry is drawn, once, when the map
        /// is ready.
        /// </summary>
        private VehicleCurrentLoc serverResponse;
        #endregion

        #region events
        public void OnMapReady(GoogleMap googleMap)
        {
            mMap = googleMap;

            // Reads serverResponse, which OnCreate fills before SetUpMap asks for the map, so it
            // is set by the time this callback runs.
            LatLng gobusLocation = new LatLng(serverResponse.info[0].lat, serverResponse.info[0].longt);
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(gobusLocation, 15);
            mMap.MoveCamera(cameraUpdate);

            // The marker is the bus24x24 drawable placed at the same point the camera was centred
            // on.
            MarkerOptions markerOption = new MarkerOptions().SetPosition(gobusLocation).SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.bus24x24));
            mMap.AddMarker(markerOption);

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.BusTracking);

            serverResponse = JsonConvert.DeserializeObject<JsonServ.student.VehicleCurrentLoc>(this.Intent.GetStringExtra("profileData"));
            loggedUser = JsonConvert.DeserializeObject<JsonServ.UserLogin>(this.Intent.GetStringExtra("loggedUserDetails"));
            // Must come after the deserialisation above, because the map callback it triggers
            // reads serverResponse.
            SetUpMap();

            CountDown();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which is
        /// why the tick and its reply go through RunOnUiThread.
        /// </summary>
        Timer timer = new Timer();
        private void CountDown()
        {
            // Interval is in milliseconds, so 40000 gives one poll every 40 seconds; AutoReset
            // keeps its default, so ticks repeat until the timer is stopped.
            timer.Interval = 40000;
            timer.Elapsed += new ElapsedEventHandler(this.OnTimedEvent);
            timer.Enabled = true;
        }

        private void OnTimedEvent(object sender, ElapsedEventArgs e)
        {
            NameValueCollection busLocParameter = new NameValueCollection();

            // The user fields come from the loggedUserDetails extra parsed in OnCreate; only its
            // first info entry is sent.
            busLocParameter["uid"] = loggedUser.info[0].userid.ToString();
            busLocParameter["email"] = loggedUser.info[0].email;
            busLocParameter["role"] = loggedUser.info[0].role;
            busLocParameter["vehicleId"] = Intent.GetStringExtra("vehicleId");

            Constants constant = new Constants();
            string busLocUrl = constant.url + constant.stVehicleCurrentLoc;

            // A new WebClient is created on every tick, each with its own completion handler.
            WebClient busLocClient = new WebClient();
            busLocClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(this.LocationClient_UploadValuesCompleted);
            RunOnUiThread(() => busLocClient.UploadValuesAsync(new Uri(busLocUrl), "POST", busLocParameter));

            Console.WriteLine("Timer called");
        }

        private void LocationClient_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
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



                    // The reply body is decoded as UTF-8 JSON in the same shape as the profileData
                    // extra.
                    VehicleCurrentLoc currentLocResponse = JsonConvert.DeserializeObject<JsonServ.student.VehicleCurrentLoc>(Encoding.UTF8.GetString(e.Result));

                    // Here success is compared as the number 1, unlike the string "true" checks in
                    // the teacher screens; any other value leaves the old marker where it was.
                    if (currentLocResponse.success ==1)
                    {
                        // Clearing first removes the previous marker, so only the newest position
                        // is shown.
                        mMap.Clear();

                        LatLng gobusLocation = new LatLng(currentLocResponse.info[0].lat, currentLocResponse.info[0].longt);
                        CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(gobusLocation, 15);
                        mMap.MoveCamera(cameraUpdate);

                        Console.WriteLine("coordinates refreshed" + currentLocResponse.info[0].lat.ToString());

                        MarkerOptions markerOption = new MarkerOptions().SetPosition(gobusLocation).SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.bus24x24));
                        mMap.AddMarker(markerOption);
                    }


                });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
            }
        }

        public override void OnBackPressed()
        {
            // Stops polling before the activity leaves; OnDestroy stops it again for exits that do
            // not go through the back button.
            timer.Enabled = false;
            timer.Stop();
            Console.WriteLine("Timer Stopped");
            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            timer.Stop();
            base.OnDestroy();
        }

        void SetUpMap()
        {

            // Asks for the map only while none is held; GetMapAsync later calls OnMapReady on this
            // activity.
            if (mMap == null)
            {
                // find the fragment & call its getmapasync method to set the map in the activity

                MapFragment mapFragment = (MapFragment)FragmentManager.FindFragmentById(Resource.Id.busMap);
                mapFragment.GetMapAsync(this);
            }
        }



        #endregion
    }
}
