/*
 * Class-list reply for teachers: string success flag, class records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.teacher;

namespace Teacher_Module.JsonServ.teacher
{
    class ClassList
    {
        public string success { get; set; }
        public List<Info.teacher.ClassList> info { get; set; }
        public string msg { get; set; }
    }
}
