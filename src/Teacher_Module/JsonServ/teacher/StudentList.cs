/*
 * Student-list reply: string success flag, a list of teacher-side student records and a message.
 */
using System.Collections.Generic;
using Teacher_Module.Info.student;

namespace Teacher_Module.JsonServ.teacher
{
    class StudentList
    {
        public string success { get; set; }
        public List<Info.teacher.StudentList> info { get; set; }
        public string msg { get; set; }
    }
}
