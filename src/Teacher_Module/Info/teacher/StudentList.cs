/*
 * Holds one student's id, name, admission number and roll number, all as strings.
 */
namespace Teacher_Module.Info.teacher
{
    class StudentList
    {
        public string studentId { get; set; }
        public string name { get; set; }
        public string admissionNo { get; set; }
        public string rollNo { get; set; }
    }
}
