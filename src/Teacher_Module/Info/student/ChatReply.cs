/*
 * Holds one chat exchange: who replied, the message date, the question and the reply text.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class ChatReply
    {
        public string repliedby { get; set; }
        public string msg_date { get; set; }
        public string query { get; set; }
        public string reply { get; set; }
    }
}
