/*
 * Reply to a submitted message reply: integer success flag and a message.
 */
namespace Teacher_Module.JsonServ.teacher
{
    class SubMsgReply
    {
        public int success { get; set; }
        public string msg { get; set; }
    }
}
