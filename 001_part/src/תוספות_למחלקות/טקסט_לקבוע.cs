using System;
using System.Collections.Generic;
using System.Linq;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.טקסטים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.תוספות_למחלקות
{
    /// <summary>
    /// Turns constants into the names the lists show and back. A shown name is the member's name
    /// with each '_' written as a space.
    /// </summary>
    public static class טקסט_לקבוע
    {
        /// <param name="לרווחים">true: '_' becomes a space; false: a space becomes '_'</param>
        public static string רווחים_וקו_תחתון(string טקסט, bool לרווחים)
        {
            return לרווחים ? טקסט.Replace('_', ' ') : טקסט.Replace(' ', '_');
        }

        /// <summary>
        /// The member whose shown name is the text, or ברירת_מחדל when no member has it.
        /// </summary>
        static T לקבוע<T>(string טקסט, T ברירת_מחדל) where T : struct
        {
            return טקסט != null && Enum.TryParse(רווחים_וקו_תחתון(טקסט, false), out T קבוע) ? קבוע : ברירת_מחדל;
        }

        #region ספרים

        /// <summary>
        /// A name that is not a book, such as "כל התורה", gives בראשית.
        /// </summary>
        public static ספרים.תנך טקסט_לספר_תנך(this string טקסט)
        {
            return לקבוע(טקסט, ספרים.תנך.בראשית);
        }

        public static ספרים.תורה טקסט_לספר_תורה(string טקסט)
        {
            return לקבוע(טקסט, ספרים.תורה.בראשית);
        }

        public static ספרים.פרשיות טקסט_לפרשה(string טקסט)
        {
            return לקבוע(טקסט, ספרים.פרשיות.בראשית);
        }

        public static ספרים.משניות טקסט_למשנה(string טקסט)
        {
            return לקבוע(טקסט, ספרים.משניות.ברכות);
        }

        public static string ספר_תנך_לטקסט(ספרים.תנך ספר)
        {
            return רווחים_וקו_תחתון(ספר.ToString(), true);
        }

        public static string משנה_לטקסט(ספרים.משניות מסכת)
        {
            return רווחים_וקו_תחתון(מסכת.ToString(), true);
        }

        #endregion

        #region גימטריה וחילופים

        public static סוגי_גימטריה טקסט_לסוג_גימטריה(string טקסט)
        {
            return לקבוע(טקסט, סוגי_גימטריה.רגיל);
        }

        public static סוגי_גימטריה_לא_רשמי טקסט_לסוג_גימטריה_לא_רשמי(string טקסט)
        {
            return לקבוע(טקסט, סוגי_גימטריה_לא_רשמי.סופיות);
        }

        public static string סוג_גימטריה_לטקסט(סוגי_גימטריה סוג)
        {
            return רווחים_וקו_תחתון(סוג.ToString(), true);
        }

        /// <summary>
        /// A name that is not a substitution gives מקור.
        /// </summary>
        public static סוגי_חילופים טקסט_לסוג_חילוף(string טקסט)
        {
            return לקבוע(טקסט, סוגי_חילופים.מקור);
        }

        public static סוגי_חילופים_לא_רשמי טקסט_לסוג_חילוף_לא_רשמי(string טקסט)
        {
            return לקבוע(טקסט, סוגי_חילופים_לא_רשמי.סופיות);
        }

        public static string סוג_חילוף_לטקסט(סוגי_חילופים סוג)
        {
            return רווחים_וקו_תחתון(סוג.ToString(), true);
        }

        /// <summary>
        /// The substitutions that spell the letters out, for which the fill rules are chosen.
        /// </summary>
        public static bool זה_סוג_מילוי(סוגי_חילופים סוג)
        {
            return סוג == סוגי_חילופים.מילוי || סוג == סוגי_חילופים.מילוי_בלבד || סוג == סוגי_חילופים.מילוי_דמילוי;
        }

        public static string הדפסת_חוקים(Dictionary<חוקי_מילוי, string> הגדרות_מילוי, Dictionary<int, string> הגדרות_ספרות)
        {
            return string.Join(", ", הגדרות_מילוי.Select(ח => $"{ח.Key} = {ח.Value}"))
                + "; " + string.Join(", ", הגדרות_ספרות.Select(ח => $"{ח.Key} = {ח.Value}"));
        }

        #endregion

        public static string סוג_תוצאה_חיפוש_ממצאים_לטקסט(סוג_תוצאה_חיפוש_ממצאים סוג)
        {
            return רווחים_וקו_תחתון(סוג.ToString(), true);
        }
    }
}
