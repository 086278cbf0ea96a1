/*
 * Holds one attendance day: full date, short numeric date, month name, year, and a numeric status.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class Attendance
    {
        public string date { get; set; }
        public int status { get; set; }
        public int date_short { get; set; }
        public string month_full { get; set; }
        public string year { get; set; }
    }
}
