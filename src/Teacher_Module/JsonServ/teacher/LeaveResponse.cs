/*
 * Reply to a leave action holding an integer success flag and a message.
 */
namespace Teacher_Module.JsonServ.teacher
{
    class LeaveResponse
    {
        public int success { get; set; }
        public string msg { get; set; }
    }
}
