/*
 * A flat record of a student's details in which every field is a settable string with no checks.
 * Values such as dob, rollNo, pinCode and mobile are kept as text, so leading zeros survive and no
 * format is enforced.
 */
namespace Teacher_Module.Info.student
{
    public class StudentProfile
    {
        public string name { get; set; }
        public string dob { get; set; }
        public string fatherName { get; set; }
        public string motherName { get; set; }
        public string rollNo { get; set; }
        public string admissionNo { get; set; }
        public string className { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string pinCode { get; set; }
        public string mobile { get; set; }
        public string contact { get; set; }
        public string email { get; set; }
        public string adharNumber { get; set; }
        public string picLink { get; set; }
    }
}
