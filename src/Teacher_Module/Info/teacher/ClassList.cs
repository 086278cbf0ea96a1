/*
 * Holds one class entry: subject, classId, teacherClass, section and year, all kept as strings.
 */
namespace Teacher_Module.Info.teacher
{
    class ClassList
    {
        public string subject { get; set; }
         public string classId { get; set; }
         public string teacherClass { get; set; }
         public string section { get; set; }
        public string year { get; set; }
    }
}
