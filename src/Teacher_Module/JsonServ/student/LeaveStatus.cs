/*
 * Leave-status reply: integer success flag, a list of leave-status records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.student;

namespace Teacher_Module.JsonServ.student
{
    public class LeaveStatus
    {
        public int success { get; set; }
        public List<Info.student.LeaveStatus> info { get; set; }
        public string msg { get; set; }
    }
}
