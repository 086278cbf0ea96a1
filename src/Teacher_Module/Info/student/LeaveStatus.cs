/*
 * Holds one leave request's date, request text, status and comment, each stored as a string.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class LeaveStatus
    {
        public string dated { get; set; }
        public string request { get; set; }
        public string status { get; set; }
        public string comment { get; set; }
    }
}
