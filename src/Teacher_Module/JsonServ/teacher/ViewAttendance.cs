/*
 * Attendance-view reply for teachers: string success flag, attendance records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.teacher;

namespace Teacher_Module.JsonServ.teacher
{
    class ViewAttendance
    {
        public string success { get; set; }
        public List<Info.teacher.ViewAttendance> info { get; set; }
        public string msg { get; set; }
    }
}
