/*
 * Holds a teacher's profile as strings: name, father's name, email, and separate mobile and
 * contact numbers.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class TeacherProfile
    {
        public string name { get; set; }
        public string fatherName { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string contact { get; set; }
    }
}
