/*
 * Registers a themed Leave Request activity that only runs the base Activity setup and loads no
 * layout.
 */
using Android.App;
using Android.OS;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Leave Request", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class LeaveRequest : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
