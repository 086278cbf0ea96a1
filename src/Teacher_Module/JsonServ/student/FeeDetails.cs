/*
 * Fee reply: integer success flag, fee records, an integer due amount and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.student;

namespace Teacher_Module.JsonServ.student
{
    public class FeeDetails
    {
        public int success { get; set; }
        public List<Info.student.FeeDetails> info { get; set; }
        public int due { get; set; }
        public string msg { get; set; }
    }
}
