/*
 * Holds one class-work entry with its date, title, poster and description, all as strings.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class ClassWork
    {
        public string dateClassWork { get; set; }
        public string title { get; set; }
        public string postedby { get; set; }
        public string description { get; set; }
    }
}
