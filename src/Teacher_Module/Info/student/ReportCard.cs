/*
 * Holds one subject's report-card row; marks obtained and maximum are strings, not numbers, plus a
 * comment.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class ReportCard
    {
        public string subject_name { get; set; }
        public string mark_obtained { get; set; }
        public string max_mark { get; set; }
        public string comment { get; set; }
    }
}
