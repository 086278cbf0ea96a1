/*
 * Holds a school's profile: name, address, landmark, school and emergency contacts, email,
 * description, and the two image fields school_pic and logo, all kept as strings.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class SchoolProfile
    {
        public string name { get; set; }
        public string address { get; set; }
        public string landmark { get; set; }
        public string school_contact { get; set; }
        public string emer_contact { get; set; }
        public string email { get; set; }
        public string school_pic { get; set; }
        public string logo { get; set; }
        public string description { get; set; }
    }
}
