/*
 * A teacher's profile as six settable strings; contact numbers are kept as text and are not
 * validated.
 */
namespace Teacher_Module.Info.teacher
{
    class ProfileView
    {
        public string name { get; set; }
        public string fathername { get; set; }
        public string address { get; set; }
        public string contactNumber { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
    }
}
