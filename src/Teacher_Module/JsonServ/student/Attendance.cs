/*
 * Attendance reply: integer success flag, attendance records, a message, and the current month and
 * year as strings.
 */
using System.Collections.Generic;
using Teacher_Module.Info.student;

namespace Teacher_Module.JsonServ.student
{
    public class Attendance
    {
        public int success { get; set; }
        public List<Info.student.Attendance> info { get; set; }
        public string msg { get; set; }
        public string currentMonth { get; set; }
        public string currentYear { get; set; }
    }
}
