/*
 * Holds one student chat message: sender's admission number, roll number and name, plus message
 * id, text and date, all strings.
 */
namespace Teacher_Module.Info.teacher
{
    class Chatmsg
    {
        public string admission_no { get; set; }
        public string rollno { get; set; }
        public string name { get; set; }
        public string msg_id { get; set; }
        public string msg { get; set; }
        public string msg_date { get; set; }
    }
}
