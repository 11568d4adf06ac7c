/*
 * Records where a skip match begins, its skip distance and its word. ToString shows only the start
 * and the skip.
 */
namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class תוצאת_דילוג
    {
        public int התחלה { get; set; }
        public int דילוג { get; set; }
        public string מילה { get; set; }

        public override string ToString() => $"התחלה: {התחלה}, דילוג: {דילוג}";
    }
}
