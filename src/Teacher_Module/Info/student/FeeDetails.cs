/*
 * A fee entry made of text fields and two integer sums, amount and paid; the date stays unparsed
 * text.
 */
namespace Teacher_Module.Info.student
{
    public class FeeDetails
    {
        public string studentName { get; set; }
        public string date { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public int amount { get; set; }
        public int paid { get; set; }
    }
}
