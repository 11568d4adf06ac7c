/*
 * Supplies text helpers for Hebrew. They convert a number to Hebrew-letter numerals, spell digits
 * as words, test letters, compare letter multisets and place final letter forms. מספר_לאותיות
 * splits each place value into letter values through מספר_גדול_לאות, which reports the thousands
 * and 400 counts through two static fields rather than return values. Every public helper except
 * the letter-range test and the final-letter mapping catches its own exceptions, logs them and
 * returns "שגיאה" or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.תוספות_למחלקות
{
    public static class תוספות_לטקסטים
    {
        /// <summary>
        /// Word separators: space, hyphen, Hebrew maqaf, newline, tab and carriage return. The line
        /// separators below are the last three of these.
        /// </summary>
        public static string[] פיצול_טקסט = { " ", "-", "־", "\n", "\t", "\r" };
        public static string[] פיצול_לשורות = { "\n", "\t", "\r" };

        /// <summary>
        /// Counters filled by מספר_גדול_לאות and read right after it returns. They are shared
        /// static state and are reset before each digit.
        /// </summary>
        private static int _400;
        private static int _1000;

        /// <summary>
        /// Example 1400: the hundreds digit gives [0, 400] and the thousands digit gives [0, -1,
        /// 1]. After reversing, the list reads 1, apostrophe, 400 (zeros skipped). 15 gives [5,
        /// 10], reversed to 10, 5, which becomes "טו". Input 0 returns "".
        /// </summary>
        public static string מספר_לאותיות(int מספר)
        {
            try
            {
                var תוצאה = "";
                var ערכים = new List<int>();
                var מכפיל = 1;
                while (מספר != 0)
                {
                    // Each digit is scaled by its place value (e.g. 3 in the hundreds becomes 300)
                    // before being split into letter values.
                    var ספרה = מספר % 10;
                    ספרה *= מכפיל;
                    _400 = 0;
                    _1000 = 0;
                    ערכים.Add(מספר_גדול_לאות(ספרה));
                    for (int i = 0; i < _400; i++)
                        ערכים.Add(400);
                    if (_1000 > 0)
                    {
                        ערכים.Add(-1);
                        ערכים.Add(מספר_גדול_לאות(_1000));
                    }
                    מספר /= 10;
                    מכפיל *= 10;
                }
                // Values were collected least significant digit first, so reversing puts thousands
                // first and, within one digit, the thousands count and apostrophe before the 400s
                // and the remainder.
                ערכים.Reverse();
                for (int i = 0; i < ערכים.Count; i++)
                {
                    var ערך = ערכים[i];
                    if (ערך > 0)
                    {
                        // 10 followed by 5 or 6 is written as "טו" or "טז", and the index skips
                        // the pair.
                        if (ערך == 10 && i + 1 < ערכים.Count)
                        {
                            if (ערכים[i + 1] == 5)
                            {
                                תוצאה += "טו";
                                i++;
                                continue;
                            }
                            if (ערכים[i + 1] == 6)
                            {
                                תוצאה += "טז";
                                i++;
                                continue;
                            }
                        }
                        // Appends the name of the רגיל_ללא_סופיות member whose value is ערך. Zero
                        // values are skipped by the check above.
                        תוצאה += (רגיל_ללא_סופיות)Enum.Parse(typeof(רגיל_ללא_סופיות), ערך.ToString());
                    }
                    else if (ערך == -1)
                        תוצאה += "'";
                }
                return תוצאה;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מספר לאותיות");
                LoggerBL.Log.Fatal(ex);
                return "שגיאה";
            }
        }

        /// <summary>
        /// Example 900: 900 → _400=1 → 500 → _400=2 → returns 100.
        /// </summary>
        private static int מספר_גדול_לאות(int מספר)
        {
            if (מספר >= 1000)
            {
                _1000++;
                return מספר_גדול_לאות(מספר - 1000);
            }
            if (מספר >= 400)
            {
                _400++;
                return מספר_גדול_לאות(מספר - 400);
            }
            return מספר;
        }

        /// <summary>
        /// Digits 1, 2, 3 and 8 come from the caller's dictionary; a missing key throws
        /// KeyNotFoundException, which is caught and turned into "שגיאה". Every other digit uses
        /// its ספרות member name. Each word is followed by a space.
        /// </summary>
        public static string מספר_למילה(int מספר, Dictionary<int, string> חוקים)
        {
            try
            {
                if (חוקים == null) return "";
                if (מספר == 0) return "אפס";
                var תוצאה = "";
                foreach (int ספרה in הרחבות.מספר_לספרות(מספר))
                {
                    if (ספרה == 1 || ספרה == 2 || ספרה == 3 || ספרה == 8)
                        תוצאה = תוצאה + חוקים[ספרה] + " ";
                    else
                        תוצאה = תוצאה + ((ספרות)Enum.Parse(typeof(ספרות), ספרה.ToString())).ToString() + " ";
                }
                return תוצאה;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מספר למילה");
                LoggerBL.Log.Fatal(ex);
                return "שגיאה";
            }
        }

        public static string טקסט_עם_מספרים_לעברית(this string טקסט, Dictionary<int, string> חוקים)
        {
            try
            {
                if (חוקים == null || string.IsNullOrEmpty(טקסט)) return "";
                var תוצאה = new StringBuilder();
                int מספר;
                // Each character is tested alone, so "12" is spelled digit by digit as one then
                // two, never as twelve.
                foreach (var תו in טקסט)
                {
                    if (int.TryParse(תו.ToString(), out מספר))
                        תוצאה.Append(מספר_למילה(מספר, חוקים) + " ");
                    else
                        תוצאה.Append(תו);
                }
                return הרחבות.רווח_בודד_בין_מילים(תוצאה.ToString());
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טקסט עם מספרים לעברית");
                LoggerBL.Log.Fatal(ex);
                return "שגיאה";
            }
        }

        /// <summary>
        /// The Unicode range א to ת includes the final forms, which lie between them; marks outside
        /// the range return false.
        /// </summary>
        public static bool זה_אות_עברית(this char אות)
        {
            return 'א' <= אות && אות <= 'ת';
        }

        /// <summary>
        /// True when the first מילה_לבדיקה.Length letters of the original are the check word's
        /// letters in any order. Example: "שלום" with "לש" checks "של" and returns true. Null input
        /// is caught and returns false.
        /// </summary>
        public static bool שלא_כסדרן(this string מילה_מקורית, string מילה_לבדיקה)
        {
            try
            {
                if (מילה_מקורית.Length < מילה_לבדיקה.Length) return false;
                var אותיות = מילה_לבדיקה.ToList();
                for (int i = 0; i < מילה_לבדיקה.Length; i++)
                {
                    if (!אותיות.Contains(מילה_מקורית[i])) return false;
                    try
                    {
                        אותיות.Remove(מילה_מקורית[i]);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שלא כסדרן");
                LoggerBL.Log.Fatal(ex);
                return false;
            }
        }

        /// <summary>
        /// Only the last character of the whole string becomes final, not the end of each word;
        /// every earlier character goes through הרחבות.ללא_אותיות_סופיות.
        /// </summary>
        public static string אותיות_סופיות_רק_בסוף(this string טקסט)
        {
            try
            {
                var תוצאה = "";
                for (int i = 0; i < טקסט.Length; i++)
                {
                    if (i == טקסט.Length - 1)
                        תוצאה += אותיות_סופיות_בסוף_מילה(טקסט[i].ToString());
                    else
                        תוצאה += הרחבות.ללא_אותיות_סופיות(טקסט[i].ToString());
                }
                return תוצאה;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אותיות סופיות רק בסוף");
                LoggerBL.Log.Fatal(ex);
                return "שגיאה";
            }
        }

        /// <summary>
        /// Maps כ מ נ פ צ to ך ם ן ף ץ wherever they occur in the argument; callers pass one
        /// character to affect only a word's end.
        /// </summary>
        public static string אותיות_סופיות_בסוף_מילה(this string מילה)
        {
            var תוצאה = new StringBuilder();
            foreach (var אות in מילה)
            {
                switch (אות)
                {
                    case 'כ':
                        תוצאה.Append('ך');
                        break;
                    case 'מ':
                        תוצאה.Append('ם');
                        break;
                    case 'נ':
                        תוצאה.Append('ן');
                        break;
                    case 'פ':
                        תוצאה.Append('ף');
                        break;
                    case 'צ':
                        תוצאה.Append('ץ');
                        break;
                    default:
                        תוצאה.Append(אות);
                        break;
                }
            }
            return תוצאה.ToString();
        }
    }
}
