/*
 * Holds one news item as strings: its date, title and body text.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class GetNews
    {
        public string newsDate { get; set; }
        public string title { get; set; }
        public string newsbody { get; set; }
    }
}
