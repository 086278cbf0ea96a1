/*
 * Pairs a student identifier with an attendance value, both held as strings.
 */
namespace Teacher_Module.JsonServ.teacher
{
    class StudentAttenList
    {
        public string studentId { get; set; }
        public string attendance { get; set; }
    }
}
