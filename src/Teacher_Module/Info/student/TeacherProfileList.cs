/*
 * Holds one teacher entry for a list: teacherUid, first and last name, and subject, all strings.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class TeacherProfileList
    {
        public string teacherUid { get; set; }
        public string teacherFname { get; set; }
        public string teacherLname { get; set; }
        public string teacherSubject { get; set; }
    }
}
