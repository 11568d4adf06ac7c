/*
 * Finds a word hidden at equal letter intervals in a list of letters, and builds that list from
 * verse strings. רשימת_מידע_אותיות turns each verse into per-letter records with a running
 * position, a word-start flag, the word and a verse object. חיפוש_מילה scans those records for the
 * word's letters at a constant skip and collects start and skip pairs. Every exit from the search,
 * including an early stop through עצירת_חישוב, passes through מיון_והחזרה, so results come back
 * ordered by skip and then start. The stop flag and the progress event are static, so every search
 * shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static חישוב_תורני.טקסטים.ספרים;
using חישוב_תורני.טקסטים.טקסט_מדוייק;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using static חישוב_תורני.תוספות_למחלקות.הרחבות;
using static חישוב_תורני.תוספות_למחלקות.תוספות_לטקסטים;

namespace חישוב_תורני.חישוב
{
    public static class חישוב_דילוגים
    {
        /// <summary>
        /// The event handler for the progress of the computation
        /// </summary>
        public static event EventHandler התקדמות_חיפוש;

        /// <summary>
        /// stops the computation
        /// </summary>
        public static Boolean עצירת_חישוב { get; set; }

        /// <summary>
        /// Searches for the word
        /// </summary>
        /// <param name="מילה"></param>
        /// <param name="אותיות"></param>
        /// <returns></returns>
        public static תוצאות_דילוגים חיפוש_מילה(String מילה, List<מידע_אות_דילוג> אותיות)
        {
            var תוצאות = new תוצאות_דילוגים();
            // The cleaned form replaces the argument, so the stored word, its length and every
            // comparison below use it.
            מילה = מילה.ללא_רווח().עברית_בלבד();
            תוצאות.מילה = מילה;
            תוצאות.אותיות = אותיות;
            var מספר_אותיות = מילה.Length;
            // A word of fewer than two letters has no interval to search.
            if (מספר_אותיות < 2) return מיון_והחזרה(תוצאות);
            // Each start position i must hold the first letter, and start positions stop
            // מספר_אותיות entries short of the list end.
            for (Int32 i = 0; i < אותיות.Count - מספר_אותיות; i++)
            {
                // The stop flag is checked at every loop level, and even a stopped search returns
                // its partial results sorted.
                if (חישוב_דילוגים.עצירת_חישוב) return מיון_והחזרה(תוצאות);
                // Progress is reported once per start position, with the index i boxed as the
                // sender instead of a source object.
                if (חישוב_דילוגים.התקדמות_חיפוש != null)
                    חישוב_דילוגים.התקדמות_חיפוש.Invoke(i, new EventArgs());
                if (אותיות[i].אות.ללא_אות_סופית() == מילה[0].ללא_אות_סופית())
                {
                    // Every later occurrence of the second letter fixes a candidate skip as its
                    // distance from i; ii starts at i itself, giving a skip of zero that is never
                    // recorded.
                    for (Int32 ii = i; ii < אותיות.Count - מספר_אותיות; ii++)
                    {
                        if (חישוב_דילוגים.עצירת_חישוב) return מיון_והחזרה(תוצאות);
                        if (אותיות[ii].אות.ללא_אות_סופית() == מילה[1].ללא_אות_סופית())
                        {
                            var דילוג = ii - i;
                            // The check starts at the second letter, so a two-letter word is
                            // recorded there.
                            var חיפוש = 1;
                            for (; חיפוש < מספר_אותיות; חיפוש++)
                            {
                                if (חישוב_דילוגים.עצירת_חישוב) return מיון_והחזרה(תוצאות);
                                // Letter number חיפוש of the word must sit at i + skip × חיפוש.
                                // For example, i = 10 and ii = 16 give a skip of 6, so a
                                // three-letter word is checked at 16 and 22 and, if both match, is
                                // recorded as start 10, skip 6.
                                var אינדקס = i + דילוג * חיפוש;
                                // A sequence running past the list end is dropped rather than
                                // wrapped.
                                if (!(אינדקס < אותיות.Count))
                                    break;
                                var אות_בדיקה = אותיות[אינדקס];
                                if (!(אות_בדיקה.אות.ללא_אות_סופית() == מילה[חיפוש].ללא_אות_סופית()))
                                    break;
                                // Skips below 5 are still walked but never recorded.
                                if (דילוג < 5)
                                    continue;
                                // A result is added only on reaching the last letter with every
                                // earlier letter matched.
                                if (חיפוש + 1 == מספר_אותיות)
                                {
                                    תוצאות.תוצאות.Add(new תוצאת_דילוג()
                                    { התחלה = i, דילוג = דילוג, מילה = מילה });
                                }
                            }
                        }
                    }
                }
            }
            return מיון_והחזרה(תוצאות);
        }

        /// <summary>
        /// Sorts in place and returns the same object, so each exit of the search is a single
        /// statement.
        /// </summary>
        private static תוצאות_דילוגים מיון_והחזרה(תוצאות_דילוגים תוצאות)
        {
            תוצאות.תוצאות.Sort(מיון_תוצאות);
            return תוצאות;
        }

        /// <summary>
        /// Uses IComparable to sort the results
        /// </summary>
        /// <param name="תוצאה_נוכחית"></param>
        /// <param name="תוצאה_הבאה"></param>
        /// <returns></returns>
        private static int מיון_תוצאות(תוצאת_דילוג תוצאה_נוכחית, תוצאת_דילוג תוצאה_הבאה)
        {
            // Null entries sort before any result.
            if (תוצאה_נוכחית == null)
                if (תוצאה_הבאה == null)
                    return 0;
                else
                    return -1;
            else
                if (תוצאה_הבאה == null)
                    return 1;
                else
                {
                    //first by length
                    var השוואת_דילוג = תוצאה_נוכחית.דילוג.CompareTo(תוצאה_הבאה.דילוג);
                    // Equal skips fall back to the start position, so ties come out in text order.
                    if (השוואת_דילוג != 0)
                        return השוואת_דילוג;
                    return תוצאה_נוכחית.התחלה.CompareTo(תוצאה_הבאה.התחלה);
                }
        }

        public static List<מידע_אות_דילוג> רשימת_מידע_אותיות(List<String> רשימה, תנך ספר)
        {
            var אותיות = new List<מידע_אות_דילוג>();
            // Positions count every non-space character from 1, including characters that get no
            // record, so gaps in מספר mark skipped characters.
            var נ = 1;
            // The verse object starts at chapter 1, verse 1 and is advanced with ++ after each
            // string, while מפ carries the book-wide verse number from the table keyed by the
            // book's name.
            var פ = פסוק.יבא_פסוק(ספר, 1.מספר_לאותיות(), 1.מספר_לאותיות(), true);
            var מפ = חלוקה_מדוייקת_של_ספרים.מספר_פסוק_ראשון[ספר.ToString()];
            foreach (var פסוק in רשימה)
            {
                // Each list entry counts as one verse, so the strings must follow in order from
                // the book's first verse.
                פ.מספר_פסוק = מפ;
                foreach (var מילה in פסוק.Split(' '))
                {
                    for (int כ = 0; כ < מילה.Length; כ++)
                    {
                        // ראש_מילה is true only when the word's first character is itself a
                        // letter; a word starting with any other character gets no flagged letter.
                        if (מילה[כ].זה_אות_עברית())
                        {
                            אותיות.Add(new מידע_אות_דילוג()
                            { אות = מילה[כ], מספר = נ, ראש_מילה = כ == 0, פסוק_ = פ, מילה = מילה });
                        }
                        נ++;
                    }
                }
                פ++;
                מפ++;
            }
            return אותיות;
        }
    }
}
