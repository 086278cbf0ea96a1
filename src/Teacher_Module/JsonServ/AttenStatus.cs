/*
 * Holds one student's identifier and attendance status as two string properties.
 */
namespace Teacher_Module.JsonServ
{
    class AttenStatus
    {
        public string studentId { get; set; }
        public string status { get; set; }
    }
}
