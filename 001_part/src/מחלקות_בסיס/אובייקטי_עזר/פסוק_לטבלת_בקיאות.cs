/*
 * Holds one verse row for a table: its number, source, text and two integer counts.
 */
namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class פסוק_לטבלת_בקיאות
    {
        public int מספר { get; set; }
        public string מקור { get; set; }
        public string פסוק { get; set; }
        public int רגיל { get; set; }
        public int גדול { get; set; }

        /// <summary>
        /// Copies each argument unchanged into the property of the same name and performs no
        /// validation.
        /// </summary>
        public פסוק_לטבלת_בקיאות(int מספר, string מקור, string פסוק, int רגיל, int גדול)
        {
            this.מספר = מספר;
            this.מקור = מקור;
            this.פסוק = פסוק;
            this.רגיל = רגיל;
            this.גדול = גדול;
        }
    }
}
