/*
 * Holds a news item as strings: date, title and body, like the student GetNews.
 */
namespace Teacher_Module.Info.teacher
{
    class News
    {
        public string newsDate { get; set; }
        public string title { get; set; }
        public string newsbody { get; set; }
    }
}
