/*
 * Leave-submission reply holding an integer success flag and a message.
 */
namespace Teacher_Module.JsonServ.student
{
    public class LeaveSub
    {
        public int success { get; set; }
        public string msg { get; set; }
    }
}
