/*
 * Teacher profile reply: string success flag, a list of profile records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.teacher;

namespace Teacher_Module.JsonServ.teacher
{
    class ProfileView
    {
        public string success { get; set; }
        public List<Info.teacher.ProfileView> info { get; set; }
        public string msg { get; set; }
    }
}
