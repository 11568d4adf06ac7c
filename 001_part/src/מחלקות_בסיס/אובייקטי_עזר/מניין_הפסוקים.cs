/*
 * Pairs a book name with its chapters, both stored as plain strings.
 */
namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class מניין_הפסוקים
    {
        public string ספר { get; set; }
        public string פרקים { get; set; }
    }
}
