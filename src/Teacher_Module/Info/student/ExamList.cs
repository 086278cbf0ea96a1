/*
 * Holds one exam entry: a 64-bit id, a name and a date string.
 */
using Newtonsoft.Json;
using System;

namespace Teacher_Module.Info.student
{
    public class ExamList
    {
        public Int64 exam_id { get; set; }
        public string name { get; set; }
        public string date { get; set; }
    }
}
