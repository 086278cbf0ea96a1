/*
 * Registers a themed Library activity that only runs the base Activity setup and loads no layout.
 */
using Android.App;
using Android.OS;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "Library", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class Library : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
