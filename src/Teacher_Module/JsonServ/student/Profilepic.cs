/*
 * Reply carrying an integer success flag, a school profile string and a message.
 */
namespace Teacher_Module.JsonServ.student
{
    class Profilepic
    {
        public int success { get; set; }
        public string schoolProfile { get; set; }
        public string msg { get; set; }
    }
}
