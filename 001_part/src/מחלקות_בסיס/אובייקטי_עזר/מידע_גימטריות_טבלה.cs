/*
 * Holds one row of the gematria table: a type label, a substitution column, 27 string cells and 27
 * integer values. Each property group has one member per letter, running א to ת and then the five
 * final forms. A row is a plain data holder and computes nothing itself.
 */
namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    /// <summary>
    /// במחלקה זו יישמר מידע בהקשר לגימטריה מסויימת
    /// כל גימטריה בערכים בטבלה בתוכנה מיוצג באמצעות אובייקט ממחלקה זו
    /// וביניהם:
    /// - בטור ראשון, בשורה המתאימה יהיה ידוע שמדובר בערכי הגימטריה הפשוטה
    /// - בטור השני יהיה את הערכים של החילוף
    /// - שאר הטורים יהיה את הגימטריה המתאימה
    /// </summary>
    public class מידע_גימטריות_טבלה
    {
        public string סוג { get; set; }
        /// <summary>
        /// The only string column without a letter suffix. It is separate from the per-letter
        /// substitution cells that follow.
        /// </summary>
        public string חילוף { get; set; }
        /// <summary>
        /// One string per letter from here on, in alphabetical order and then ך ם ן ף ץ, which
        /// makes 27 properties. Unset cells stay null because nothing here initializes them.
        /// </summary>
        public string חילוף_א { get; set; }
        public string חילוף_ב { get; set; }
        public string חילוף_ג { get; set; }
        public string חילוף_ד { get; set; }
        public string חילוף_ה { get; set; }
        public string חילוף_ו { get; set; }
        public string חילוף_ז { get; set; }
        public string חילוף_ח { get; set; }
        public string חילוף_ט { get; set; }
        public string חילוף_י { get; set; }
        public string חילוף_כ { get; set; }
        public string חילוף_ל { get; set; }
        public string חילוף_מ { get; set; }
        public string חילוף_נ { get; set; }
        public string חילוף_ס { get; set; }
        public string חילוף_ע { get; set; }
        public string חילוף_פ { get; set; }
        public string חילוף_צ { get; set; }
        public string חילוף_ק { get; set; }
        public string חילוף_ר { get; set; }
        public string חילוף_ש { get; set; }
        public string חילוף_ת { get; set; }
        /// <summary>
        /// Final forms have their own properties, separate from their regular letters, so a row can
        /// hold a different value for ך than for כ.
        /// </summary>
        public string חילוף_ך { get; set; }
        public string חילוף_ם { get; set; }
        public string חילוף_ן { get; set; }
        public string חילוף_ף { get; set; }
        public string חילוף_ץ { get; set; }

        /// <summary>
        /// Integer values use the same 27-letter order as the strings above. Any value that is
        /// never assigned stays 0, so 0 cannot be told apart from a missing entry.
        /// </summary>
        public int גימטריה_א { get; set; }
        public int גימטריה_ב { get; set; }
        public int גימטריה_ג { get; set; }
        public int גימטריה_ד { get; set; }
        public int גימטריה_ה { get; set; }
        public int גימטריה_ו { get; set; }
        public int גימטריה_ז { get; set; }
        public int גימטריה_ח { get; set; }
        public int גימטריה_ט { get; set; }
        public int גימטריה_י { get; set; }
        public int גימטריה_כ { get; set; }
        public int גימטריה_ל { get; set; }
        public int גימטריה_מ { get; set; }
        public int גימטריה_נ { get; set; }
        public int גימטריה_ס { get; set; }
        public int גימטריה_ע { get; set; }
        public int גימטריה_פ { get; set; }
        public int גימטריה_צ { get; set; }
        public int גימטריה_ק { get; set; }
        public int גימטריה_ר { get; set; }
        public int גימטריה_ש { get; set; }
        public int גימטריה_ת { get; set; }
        /// <summary>
        /// As with the strings, each final form has its own value, independent of the matching
        /// regular letter.
        /// </summary>
        public int גימטריה_ך { get; set; }
        public int גימטריה_ם { get; set; }
        public int גימטריה_ן { get; set; }
        public int גימטריה_ף { get; set; }
        public int גימטריה_ץ { get; set; }
    }
}
