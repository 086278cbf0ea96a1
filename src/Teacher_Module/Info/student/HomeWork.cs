/*
 * Holds one homework entry as strings; same shape as ClassWork but its date property is datehome.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class HomeWork
    {
        public string datehome { get; set; }
        public string title { get; set; }
        public string postedby { get; set; }
        public string description { get; set; }
    }
}
