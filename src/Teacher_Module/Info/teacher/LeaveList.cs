/*
 * Holds one student leave request: leave id, student id, request text, roll number, name,
 * admission number and leave date, all strings.
 */
namespace Teacher_Module.Info.teacher
{
    class LeaveList
    {
        public string leaveid { get; set; }
        public string studentid { get; set; }
        public string request { get; set; }
        public string rollno { get; set; }
        public string name { get; set; }
        public string admission_no { get; set; }
        public string leaveDate { get; set; }
    }
}
