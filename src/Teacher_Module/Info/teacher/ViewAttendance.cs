/*
 * Holds one student's name, admission number, roll number and attendance status text, all strings.
 */
namespace Teacher_Module.Info.teacher
{
    class ViewAttendance
    {

        public string name { get; set; }
        public string admissionNo { get; set; }
        public string rollNo { get; set; }
        public string status { get; set; }

    }
}
