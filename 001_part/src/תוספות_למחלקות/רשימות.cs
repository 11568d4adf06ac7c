/*
 * Builds fixed lists of enum values by casting consecutive integers, and for some of them turns
 * each value into display text. The gematria lists split סוגי_גימטריה into groups at 0–16, 17–35,
 * 36–41, 42–66 and 67–84, while the full list stops at 66. The substitution lists use 0–22 and the
 * article list uses 0–12. Each call builds a new list, so a caller can change the list it gets
 * without affecting later calls.
 */
using System.Collections.Generic;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.תוספות_למחלקות
{
    public static class רשימות
    {
        #region גימטריה

        /// <summary>
        /// Walks the values in the order רשימת_סוגי_גימטריות gives them, so index n of this text
        /// list holds the text for value n. The addition group has no entry here.
        /// </summary>
        public static List<string> רשימת_גימטריות()
        {
            var רשימה_מקורית = רשימת_סוגי_גימטריות();
            var רשימת_גימטריות = new List<string>();
            foreach (סוגי_גימטריה ס in רשימה_מקורית)
                רשימת_גימטריות.Add(טקסט_לקבוע.סוג_גימטריה_לטקסט(ס));
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            // 0..66 spans the common, different, multiplication and substitution groups below. It
            // does not include the addition group 67..84.
            for (int i = 0; i <= 66; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        /// <summary>
        /// Casting an int to an enum never throws, even when no member has that number. A gap in
        /// the enum would therefore show up only as an unnamed value in the list.
        /// </summary>
        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות_נפוצים()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            // These ranges are raw enum positions, so reordering סוגי_גימטריה shifts every group.
            for (int i = 0; i <= 16; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות_שונים()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            for (int i = 17; i <= 35; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות_הכפלות()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            for (int i = 36; i <= 41; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות_חילופים()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            for (int i = 42; i <= 66; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה> רשימת_סוגי_גימטריות_חיבורים()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה>();
            // The addition group lies past the 66 limit of the full list above.
            for (int i = 67; i <= 84; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה)i);
            return רשימת_גימטריות;
        }

        public static List<סוגי_גימטריה_לא_רשמי> רשימת_סוגי_גימטריות_לא_רשמי()
        {
            var רשימת_גימטריות = new List<סוגי_גימטריה_לא_רשמי>();
            // This enum has only the value 0 listed here.
            for (int i = 0; i <= 0; i++)
                רשימת_גימטריות.Add((סוגי_גימטריה_לא_רשמי)i);
            return רשימת_גימטריות;
        }

        #endregion

        #region חילופים

        /// <summary>
        /// Works in two passes: it collects the values first, then turns each into text through
        /// סוג_חילוף_לטקסט. Position n therefore holds the text for value n.
        /// </summary>
        public static List<string> רשימת_חילופים()
        {
            var רשימת_מקורית = new List<סוגי_חילופים>();
            var רשימה_מחולפת = new List<string>();

            // 0..22 covers every סוגי_חילופים member but the last, מקור. The same bound is
            // repeated in רשימת_סוגי_חילופים and must stay in step with it.
            for (int i = 0; i <= 22; i++)
                רשימת_מקורית.Add((סוגי_חילופים)i);

            foreach (סוגי_חילופים ס in רשימת_מקורית)
                רשימה_מחולפת.Add(טקסט_לקבוע.סוג_חילוף_לטקסט(ס));
            return רשימה_מחולפת;
        }

        public static List<סוגי_חילופים> רשימת_סוגי_חילופים()
        {
            var רשימת_חילופים = new List<סוגי_חילופים>();
            for (int i = 0; i <= 22; i++)
                רשימת_חילופים.Add((סוגי_חילופים)i);
            return רשימת_חילופים;
        }

        /// <summary>
        /// Like the unofficial gematria list, this always returns a list with one item, the value
        /// 0.
        /// </summary>
        public static List<סוגי_חילופים_לא_רשמי> רשימת_סוגי_חילופים_לא_רשמי()
        {
            var רשימת_חילופים = new List<סוגי_חילופים_לא_רשמי>();
            for (int i = 0; i <= 0; i++)
                רשימת_חילופים.Add((סוגי_חילופים_לא_רשמי)i);
            return רשימת_חילופים;
        }
        #endregion

        /// <summary>
        /// The text comes from the member names themselves through ToString, not from a lookup, and
        /// each name goes through רווחים_וקו_תחתון with its flag set to true. Renaming a member of
        /// סוגי_מאמרים changes the text shown.
        /// </summary>
        public static List<string> מאמרים()
        {
            var מקור = new List<סוגי_מאמרים>();
            var רשימת_מאמרים = new List<string>();

            for (int i = 0; i <= 12; i++)
                מקור.Add((סוגי_מאמרים)i);

            foreach (סוגי_מאמרים מ in מקור)
                רשימת_מאמרים.Add(טקסט_לקבוע.רווחים_וקו_תחתון(מ.ToString(), true));
            return רשימת_מאמרים;
        }
    }
}
