/*
 * Reply to a sent message; TeacherChat toasts msg and leaves the screen when success is 1.
 */
namespace Teacher_Module.JsonServ.student
{
    public class SubChatMsg
    {
        public int success { get; set; }
        public string msg { get; set; }
    }
}
