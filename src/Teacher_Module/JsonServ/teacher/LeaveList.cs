/*
 * Leave-list reply for teachers: integer success flag, leave records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.teacher;

namespace Teacher_Module.JsonServ.teacher
{
    class LeaveList
    {
        public int success { get; set; }
        public List<Info.teacher.LeaveList> info { get; set; }
        public string msg { get; set; }
    }
}
