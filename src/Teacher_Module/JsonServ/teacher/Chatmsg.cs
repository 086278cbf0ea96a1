/*
 * Teacher chat-message reply: integer success flag, message records and a text message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.teacher;

namespace Teacher_Module.JsonServ.teacher
{
    class Chatmsg
    {
        public int success { get; set; }
        public List<Info.teacher.Chatmsg> info { get; set; }
        public string msg { get; set; }
    }
}
