/*
 * Password-change reply holding only an integer success flag and a message.
 */
namespace Teacher_Module.JsonServ.student
{
    public class ChangePass
    {
        public int success { get; set; }
        public string msg { get; set; }
    }
}
