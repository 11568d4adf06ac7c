/*
 * Bundles the settings for one exported line: a text kind, official and unofficial gematria and
 * substitution types, a title, an export method and two lookup tables.
 */
using חישוב_תורני.חישוב.קבועים;
using System.Collections.Generic;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    /// <summary>
    /// מחלקה זו מייצגת שורה אחת שעולה למסמך בפעולת ייצוא טקסט מסויים לקובץ
    /// </summary>
    public class שורה_לייצוא_קובץ
    {
        public string סוג_טקסט { get; set; }
        public סוגי_גימטריה סוג_גימטריה { get; set; }
        public סוגי_גימטריה_לא_רשמי סוג_גימטריה_לא_רשמי { get; set; }

        public סוגי_חילופים סוג_חילוף { get; set; }
        public סוגי_חילופים_לא_רשמי סוג_חילוף_לא_רשמי { get; set; }

        public string כותרת { get; set; }

        public שיטה_לייצוא_קובץ סוג { get; set; }

        /// <summary>
        /// Neither dictionary is created here, so each stays null until a caller assigns it.
        /// </summary>
        public Dictionary<חוקי_מילוי, string> הגדרות_מילוי { get; set; }
        public Dictionary<int, string> הגדרות_ספרות { get; set; }
    }
}
