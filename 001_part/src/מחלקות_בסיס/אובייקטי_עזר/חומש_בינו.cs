/*
 * Holds one record of two integers and four strings with no behavior; callers set and read the
 * properties directly.
 */
namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class חומש_בינו
    {
        public int מספר { get; set; }
        public int מספר_הפוך { get; set; }
        public string פסוק { get; set; }
        public string מקור { get; set; }
        public string פרשה { get; set; }
        public string שנה { get; set; }
    }
}
