/*
 * Finds runs of consecutive letters whose values, from חישוב_גימטריה.רגיל, add up exactly to a
 * target, and records each with the verses of its first and last letters. A shared static flag can
 * stop the scan, and a static event reports every start index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.חישוב
{
    public static class פונקציות_מחקר
    {
        /// <summary>
        /// Checked before each start and each extension; when set, the findings so far are
        /// returned. It is not cleared here, so it must be reset before a new scan.
        /// </summary>
        public static bool עצירת_חישוב { get; set; }
        public static event EventHandler התקדמות_חיפוש;
        /// <summary>
        /// הפונקציה מאתרת רצפים של אותיות שסכום הגימטריה הרגיל שלהם שווה למספר
        /// לכל ממצא נשמרים הפסוק של האות הראשונה והפסוק של האות האחרונה ברצף
        /// </summary>
        public static List<חיפוש_ברצף> חיפוש_ברצף(int מספר, List<מידע_אות_דילוג> אותיות)
        {
            List<חיפוש_ברצף> ממצאים = new List<חיפוש_ברצף>();
            for (int i = 0; i < אותיות.Count; i++)
            {
                if (עצירת_חישוב)
                    return ממצאים;
                // The start index itself is sent as the event sender, boxed as an int.
                התקדמות_חיפוש?.Invoke(i, new EventArgs());
                StringBuilder רצף_אותיות = new StringBuilder();
                רצף_אותיות.Append(אותיות[i].אות);
                int סכום = חישוב_גימטריה.רגיל(רצף_אותיות.ToString(), false, false);
                int השוואה = מספר.CompareTo(סכום);
                // A single letter that already reaches the target ends this start, and an exact
                // match gets the same verse as first and last.
                if (השוואה <= 0)
                {
                    if (השוואה == 0)
                    {
                        ממצאים.Add(new חיפוש_ברצף(
                            רצף_אותיות.ToString(),
                            new פסוק_ראשון_ואחרון(אותיות[i].פסוק_, אותיות[i].פסוק_)));
                    }
                    continue;
                }
                for (int i2 = i + 1; i2 < אותיות.Count; i2++)
                {
                    if (עצירת_חישוב)
                        return ממצאים;
                    רצף_אותיות.Append(אותיות[i2].אות);
                    // Only the new letter's value is added. For a target of 5 and values 2 then 3
                    // the sum goes 2, 5 and is recorded; with 2 then 4 it reaches 6 and nothing
                    // is.
                    סכום += חישוב_גימטריה.רגיל(אותיות[i2].אות.ToString(), false, false);
                    השוואה = מספר.CompareTo(סכום);
                    if (השוואה <= 0)
                    {
                        if (השוואה == 0)
                        {
                            ממצאים.Add(new חיפוש_ברצף(
                                רצף_אותיות.ToString(),
                                new פסוק_ראשון_ואחרון(אותיות[i].פסוק_, אותיות[i2].פסוק_)));
                        }
                        // Each start yields at most one finding.
                        break;
                    }
                }
            }
            return ממצאים;
        }
    }
}
