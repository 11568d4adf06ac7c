/*
 * Computes numeric letter-value totals for text under many named schemes, each one selected by a
 * value of סוגי_גימטריה or סוגי_גימטריה_לא_רשמי. The group methods at the top fetch a list of
 * kinds from רשימות and call the חישוב_בודדים dispatcher once per kind, collecting the results in
 * a dictionary. The dispatcher either routes a kind to a dedicated computation method, often
 * adding or subtracting two or three of them, or falls through to חישוב_בודד_כללי, which sums
 * per-letter values from an enum type picked by סוג_גימטריה. Letter values are found by parsing
 * each character's string as a member name of an enum in קבועים, and several kinds first rewrite
 * the text through חישוב_חילופים before summing. Most methods catch their own exceptions, log them
 * as Fatal and return 0, an empty dictionary or null, so failures show up as zero or empty results
 * rather than as exceptions. The filling rules default to the shared static
 * קובץ_שמירה_סטטי.הגדרות_מילוי unless the caller passes its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.מחלקות_בסיס;
using static חישוב_תורני.מחלקות_בסיס.בסיס;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.חישוב
{
    /// <summary>
    /// Stateless static holder; the only shared state it reads is קובץ_שמירה_סטטי.הגדרות_מילוי,
    /// used when no filling rules are passed in.
    /// </summary>
    public static class חישוב_גימטריה
    {
        #region חישוב גימטריה
        /// <summary>
        /// Builds one entry per kind listed by רשימת_סוגי_גימטריות, each computed by חישוב_בודדים
        /// with the default filling rules. A kind that fails inside חישוב_בודדים still gets an
        /// entry of 0, because that method swallows its own errors. Only a failure here, such as
        /// the list naming one kind twice so that Add throws, discards the whole result and returns
        /// an empty dictionary instead of a partial one.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_הכל(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern as חשב_הכל, over the kinds from רשימת_סוגי_גימטריות_נפוצים; a repeated kind
        /// in that list empties the whole result.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_נפוצים(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות_נפוצים())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern as חשב_הכל, over the kinds from רשימת_סוגי_גימטריות_שונים.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_שונים(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות_שונים())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern as חשב_הכל, over the kinds from רשימת_סוגי_גימטריות_הכפלות.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_הכפלות(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות_הכפלות())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern as חשב_הכל, over the kinds from רשימת_סוגי_גימטריות_חילופים.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_חילופים(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות_חילופים())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern as חשב_הכל, over the kinds from רשימת_סוגי_גימטריות_חיבורים.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה, int> חשב_חיבורים(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה, int> ans = new Dictionary<קבועים.סוגי_גימטריה, int>();
                foreach (חישוב_תורני.חישוב.קבועים.סוגי_גימטריה item in חישוב_תורני.תוספות_למחלקות.רשימות.רשימת_סוגי_גימטריות_חיבורים())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה, int>();
            }
        }

        /// <summary>
        /// Same pattern for the second kind enum. Only סופיות has a letter table in this file, so
        /// any other kind from the list scores 0 whenever the text contains a letter, because its
        /// null enum type makes the parse throw.
        /// </summary>
        public static Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, int> חשב_לא_רשמי(string טקסט)
        {
            try
            {
                Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, int> ans = new Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, int>();
                foreach (קבועים.סוגי_גימטריה_לא_רשמי item in רשימות.רשימת_סוגי_גימטריות_לא_רשמי())
                {
                    ans.Add(item, חישוב_בודדים(item, טקסט));
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, int>();
            }
        }
        #endregion

        #region פונקציות חישוב
        /// <summary>
        /// Same per-letter sum as רגיל without the large table, except for the letter ש. Its value
        /// is the member of כללים whose name is the string stored under ש_צד in the supplied rules.
        /// If the rules lack that key, or any letter's string is not a member name of the enum it
        /// is parsed against, the exception is caught and the whole text scores 0, not a partial
        /// sum.
        /// </summary>
        public static int רגיל_וש_צד(string טקסט, Dictionary<קבועים.חוקי_מילוי, string> חוקים)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;

                int ans = 0;
                foreach (char ch in טקסט)
                {
                    // Characters rejected by זה_אות_עברית add nothing, so the result depends only
                    // on the accepted letters.
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                    {
                        // ש is checked before the table lookup, so its value comes only from the
                        // rules and never from the רגיל enum.
                        if (ch == 'ש')
                            ans += (int)Enum.Parse(typeof(קבועים.כללים), חוקים[קבועים.חוקי_מילוי.ש_צד]);
                        else
                            ans += (int)Enum.Parse(typeof(קבועים.רגיל), ch.ToString());
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Core letter sum used by most other methods. Each accepted letter's string is parsed as a
        /// member name of גדול when גדול is true, otherwise of רגיל, and the member's integer value
        /// is added. כולל adds a flat 1 after the sum; letters worth 1 and 2 give 3, or 4 with
        /// כולל. Null or empty text gives 0 even with כולל set.
        /// </summary>
        public static int רגיל(string טקסט, bool גדול, bool כולל)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;

                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                    {
                        if (גדול)
                            ans += (int)Enum.Parse(typeof(קבועים.גדול), ch.ToString());
                        else
                            ans += (int)Enum.Parse(typeof(קבועים.רגיל), ch.ToString());
                    }
                }
                // The extra 1 is added once per call, however many words or letters the text has.
                if (כולל)
                    ans++;
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Counts only characters accepted by זה_אות_עברית; every other character is ignored.
        /// </summary>
        public static int מספר_אותיות(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;

                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                        ans++;
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Counts pieces between the separators in פיצול_טקסט, but only pieces that contain at
        /// least one character accepted by זה_אות_עברית. A token with no accepted character is
        /// therefore not counted as a word.
        /// </summary>
        public static int מספר_מילים(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                // RemoveEmptyEntries drops the empty pieces produced by adjacent or leading
                // separators.
                string[] מילים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                int ans = 0;
                foreach (string item in מילים)
                {
                    if (item != "")
                    {
                        if (item.ToList().Exists(דבר => תוספות_לטקסטים.זה_אות_עברית(דבר)))
                            ans++;
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Letter sum, always without כולל, plus the letter count; two letters worth 1 and 2 give 3
        /// + 2 = 5.
        /// </summary>
        public static int רגיל_ואותיות(string טקסט, bool גדול)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(טקסט, גדול, false) + חישוב_גימטריה.מספר_אותיות(טקסט);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Letter sum plus the word count from מספר_מילים; a single word worth 3 gives 3 + 1 = 4.
        /// </summary>
        public static int רגיל_ומילים(string טקסט, bool גדול)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(טקסט, גדול, false) + חישוב_גימטריה.מספר_מילים(טקסט);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Repeatedly sums decimal digits until one digit remains; 376 gives 3+7+6 = 16, then 1+6 =
        /// 7. Values up to 9, including 0 and every negative number, are returned unchanged because
        /// the digit path runs only above 9.
        /// </summary>
        public static int קטן_קטן(int מספר)
        {
            try
            {
                int ans = 0;
                if (מספר > 9)
                {
                    List<char> ספרות_המספר = מספר.ToString().ToList();
                    foreach (char item in ספרות_המספר)
                    {
                        ans += int.Parse(item.ToString());
                    }
                    // The recursion ends because the digit sum of a number above 9 is always
                    // smaller than the number.
                    if (ans > 9)
                        return חישוב_גימטריה.קטן_קטן(ans);
                    else
                        return ans;
                }
                return מספר;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Letter sum, letter count and word count added together, plus 1 when כולל is set. The
        /// inner רגיל call passes false so that the 1 is not added twice.
        /// </summary>
        public static int רגיל_אותיות_מילים(string טקסט, bool גדול, bool כולל)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = חישוב_גימטריה.רגיל(טקסט, גדול, false) + חישוב_גימטריה.מספר_אותיות(טקסט) + חישוב_גימטריה.מספר_מילים(טקסט);
                if (כולל)
                    ans++;
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// For each word, adds the running prefix sums of its letters. With letter values 1, 2, 3
        /// the prefixes are 1, 3 and 6, giving 10, so the letter at position j counts (length − j)
        /// times. Prefixes never cross word boundaries.
        /// </summary>
        public static int ריבוע(string טקסט, bool גדול)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                // עברית_בלבד is applied before splitting, so the word boundaries come from its
                // output.
                טקסט = טקסט.עברית_בלבד();
                List<string> מילים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string item in מילים)
                {
                    for (int i = 0; i < item.Length; i++)
                    {
                        for (int j = 0; j <= i; j++)
                        {
                            // A character outside the code range 1488 to 1514 still takes a
                            // position in the word but adds no value.
                            if (1488 <= item[j] && item[j] <= 1514)
                            {
                                if (!גדול)
                                    ans += (int)Enum.Parse(typeof(קבועים.רגיל), item[j].ToString());
                                else
                                    ans += (int)Enum.Parse(typeof(קבועים.גדול), item[j].ToString());
                            }
                        }
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Rewrites the text with חישוב_חילופים.משולש_מילה, passing הפוך through, and scores the
        /// rewritten string with the plain table and no כולל. The dispatcher passes false for
        /// משולש_מילה and true for משולש_מילה_הפוך.
        /// </summary>
        public static int משולש_מילה(string טקסט, bool הפוך)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;

                טקסט = חישוב_חילופים.משולש_מילה(טקסט, הפוך);
                return חישוב_גימטריה.רגיל(טקסט, false, false);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Per-letter sum like רגיל, but against the מיקום_האות enum. The dispatcher has no case
        /// for that kind and reaches the same sum through חישוב_בודד_כללי instead.
        /// </summary>
        public static int מיקום_האות(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                        ans += (int)Enum.Parse(typeof(קבועים.מיקום_האות), ch.ToString());
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores each word on its own and adds the squares of the word values. Words worth 3 and 4
        /// give 9 + 16 = 25, not 7² = 49.
        /// </summary>
        public static int הכפלת_מילה(string טקסט, bool גדול)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                string[] מילים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in מילים)
                {
                    int ערך_מילה = 0;
                    if (גדול)
                        ערך_מילה = רגיל(item, true, false);
                    else
                        ערך_מילה = רגיל(item, false, false);
                    ans += ערך_מילה * ערך_מילה;
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores the marks in the code range 1456 to 1479 rather than letters. Each such mark adds
        /// the value given by the private overload, while any other character becomes the current
        /// אות and adds nothing itself. A text with no such marks scores 0.
        /// </summary>
        public static int ניקוד(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                // Both flags are set and cleared within a single iteration, so neither carries
                // over to the next character.
                bool היה_חולם = false, היה_דגש = false;
                int ans = 0;
                // Both start as 'א' so the first character is never compared against an unset
                // value; a leading mark sees 'א' as its previous character and as its letter.
                char תו_קודם = 'א', אות = 'א';
                foreach (char item in טקסט)
                {
                    if (1456 <= item && item <= 1479)
                        ans += ניקוד(item, ref היה_חולם);
                    else
                        אות = item;
                    // A holam sets the flag. When the letter it sits on is a shin, it takes the 10
                    // back off, so a holam on a shin adds nothing net. The flag is cleared at once.
                    if (היה_חולם)
                    {
                        if (אות == 'ש')
                            ans -= 10;
                        היה_חולם = false;
                    }
                    if (item == '\u05BC')
                        היה_דגש = true;
                    if (היה_דגש)
                    {
                        היה_דגש = false;
                        if (תו_קודם == 'ו' || תו_קודם == ' ')
                            ans += 10;
                    }
                    // תו_קודם records every character, marks included, so a mark that follows
                    // another mark sees that mark, not the letter, as its previous character.
                    תו_קודם = item;
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Maps one mark to a fixed value; eleven marks have values and any other character returns
        /// 0. The last case in the switch also sets היה_חולם through the ref parameter, which the
        /// caller reads in the same iteration.
        /// </summary>
        private static int ניקוד(char item, ref bool היה_חולם)
        {
            try
            {
                switch (item)
                {
                    case 'ָ':
                        return 16;
                    case 'ַ':
                        return 6;
                    case 'ֶ':
                        return 30;
                    case 'ֵ':
                        return 20;
                    case 'ְ':
                        return 20;
                    case 'ֻ':
                        return 30;
                    case 'ִ':
                        return 10;
                    case 'ֱ':
                        return 50;
                    case 'ֲ':
                        return 26;
                    case 'ֳ':
                        return 36;
                    case 'ֹ':
                        היה_חולם = true;
                        return 10;
                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Within each word, adds the absolute difference between each pair of neighbouring letter
        /// values; values 1, 2, 3 give |1−2| + |2−3| = 2. A pair counts only when both characters
        /// are in the code range 1488 to 1514. Nothing is compared across word boundaries, and a
        /// one-letter word adds 0.
        /// </summary>
        public static int מסתתר(string טקסט, bool גדול)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                טקסט = טקסט.עברית_בלבד();
                List<string> מילים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string item in מילים)
                {
                    // Stops one short of the end because each step also reads item[i + 1].
                    for (int i = 0; i < item.Length - 1; i++)
                    {
                        if (1488 <= item[i] && item[i] <= 1514 && 1488 <= item[i + 1] && item[i + 1] <= 1514)
                        {
                            int ערך_אות, ערך_הבאה;
                            if (גדול)
                            {
                                ערך_אות = (int)Enum.Parse(typeof(קבועים.גדול), item[i].ToString());
                                ערך_הבאה = (int)Enum.Parse(typeof(קבועים.גדול), item[i + 1].ToString());
                            }
                            else
                            {
                                ערך_אות = (int)Enum.Parse(typeof(קבועים.רגיל), item[i].ToString());
                                ערך_הבאה = (int)Enum.Parse(typeof(קבועים.רגיל), item[i + 1].ToString());
                            }
                            ans += Math.Abs(ערך_אות - ערך_הבאה);
                        }
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Works on the whole text without splitting it into words. Each character in the range
        /// 1488 to 1514 adds its own plain value squared and, when the next character is also in
        /// range, its product with that next value. Values 1, 2, 3 give 1 + 1·2 + 4 + 2·3 + 9 = 22.
        /// A space or any other out-of-range character breaks the chain of products.
        /// </summary>
        public static int הרמחל(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                for (int i = 0; i < טקסט.Length; i++)
                {
                    if (1488 <= טקסט[i] && טקסט[i] <= 1514)
                    {
                        ans += חישוב_גימטריה.רגיל(טקסט[i].ToString(), false, false) * חישוב_גימטריה.רגיל(טקסט[i].ToString(), false, false);
                        // The i + 1 bound test comes first, so the last character never reads past
                        // the end of the text.
                        if (i + 1 < טקסט.Length && 1488 <= טקסט[i + 1] && טקסט[i + 1] <= 1514)
                            ans += חישוב_גימטריה.רגיל(טקסט[i].ToString(), false, false) * חישוב_גימטריה.רגיל(טקסט[i + 1].ToString(), false, false);
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Plain letter sum plus 40 percent of it, truncated toward zero by the int cast; 26 gives
        /// 26 + 10.4 = 36.4, returned as 36. It has no try/catch of its own and relies on רגיל
        /// returning 0 for null, empty or failing text.
        /// </summary>
        public static int אלכסון(string טקסט)
        {
            int ערך = חישוב_גימטריה.רגיל(טקסט, false, false);
            return (int)(ערך + ערך * 0.40);
        }

        /// <summary>
        /// Only the 40 percent part, truncated; 26 gives 10.4, returned as 10.
        /// </summary>
        public static int אלכסון_בלבד(string טקסט)
        {
            return (int)(חישוב_גימטריה.רגיל(טקסט, false, false) * 0.40);
        }

        /// <summary>
        /// Splits only on the space character, not on פיצול_טקסט, after עברית_בלבד. For each letter
        /// in a word it multiplies the letter's value by the sum of the other letters in that word,
        /// so each pair of positions is counted twice. Values 1, 2, 3 (word total 6) give 1·5 + 2·4
        /// + 3·3 = 22 = 2·(2 + 3 + 6).
        /// </summary>
        public static int הכאת_מילה(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                טקסט = טקסט.עברית_בלבד();
                string[] מילים = טקסט.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in מילים)
                {
                    for (int k = 0; k < item.Length; k++)
                    {
                        ans += חישוב_גימטריה.רגיל(item[k].ToString(), false, false) * (חישוב_גימטריה.רגיל(item, false, false) - חישוב_גימטריה.רגיל(item[k].ToString(), false, false));
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Takes a sum already computed, not text. Up to 9 the difference is nine times the value
        /// (5 gives 45); above 9 it is the value minus its single-digit reduction (376 gives 376 −
        /// 7 = 369). The digits of the difference are then added once, not repeatedly: 45 gives 9
        /// and 369 gives 18. For non-negative input the result is therefore always a multiple of 9.
        /// A negative difference makes int.Parse fail on the '-' sign, so 0 is returned.
        /// </summary>
        public static int בדיקת_אמת(int רגיל)
        {
            try
            {
                int ans = 0;
                int הפרש;
                if (רגיל <= 9)
                    הפרש = (רגיל * 10) - רגיל;
                else
                    הפרש = רגיל - חישוב_גימטריה.קטן_קטן(רגיל);
                List<char> ספרות_ההפרש = הפרש.ToString().ToList();
                foreach (char item in ספרות_ההפרש)
                {
                    ans += int.Parse(item.ToString());
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Expands the text with חישוב_חילופים.מילוי under the given rules and expects back
        /// space-separated tokens. Each token must be a member name of מילוי_רגיל, or of מילוי_גדול
        /// when גדול is set, and adds that member's value. A single token that is not a member name
        /// fails the whole call, which returns 0.
        /// </summary>
        public static int מילוי(string טקסט, bool גדול, Dictionary<קבועים.חוקי_מילוי, string> חוקים)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                // Split is used without RemoveEmptyEntries, so the empty pieces left by repeated
                // spaces are skipped by the check below.
                List<string> מילויים = חישוב_חילופים.מילוי(טקסט, חוקים).Split(new char[] { ' ' }).ToList();
                foreach (string item in מילויים)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        if (גדול)
                            ans += (int)Enum.Parse(typeof(קבועים.מילוי_גדול), item);
                        else
                            ans += (int)Enum.Parse(typeof(קבועים.מילוי_רגיל), item);
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Same token-summing scheme as מילוי, but over the string from חישוב_חילופים.מילוי_בלבד
        /// and the enums מילוי_בלבד_רגיל and מילוי_בלבד_גדול.
        /// </summary>
        public static int מילוי_בלבד(string טקסט, bool גדול, Dictionary<קבועים.חוקי_מילוי, string> חוקים)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                List<string> מילויים = חישוב_חילופים.מילוי_בלבד(טקסט, חוקים).Split(new char[] { ' ' }).ToList();
                foreach (string item in מילויים)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        if (גדול)
                            ans += (int)Enum.Parse(typeof(קבועים.מילוי_בלבד_גדול), item);
                        else
                            ans += (int)Enum.Parse(typeof(קבועים.מילוי_בלבד_רגיל), item);
                    }
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Applies the מילוי string expansion once here, then hands the expanded string to מילוי,
        /// which expands it a second time before summing. The tokens scored are therefore those of
        /// the double expansion.
        /// </summary>
        public static int מילוי_דמילוי(string טקסט, bool גדול, Dictionary<קבועים.חוקי_מילוי, string> חוקים)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                // If the first expansion yields an empty string, מילוי returns 0 at once.
                return חישוב_גימטריה.מילוי(חישוב_חילופים.מילוי(טקסט, חוקים), גדול, חוקים);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores, with the plain table and no כולל, the string that חישוב_חילופים.ראשי_וסופי_תיבות
        /// builds from the text. The dispatcher passes true for ראשי_תיבות and false for
        /// סופי_תיבות.
        /// </summary>
        public static int ראשי_וסופי_תיבות(string טקסט, bool רת)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(חישוב_חילופים.ראשי_וסופי_תיבות(טקסט, רת), false, false);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores the single string from חישוב_חילופים.ראשי_תיבות_וסופי_תיבות. The dispatcher's
        /// case of the same name adds the two separate ראשי_וסופי_תיבות calls instead.
        /// </summary>
        public static int ראשי_תיבות_וסופי_תיבות(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(חישוב_חילופים.ראשי_תיבות_וסופי_תיבות(טקסט), false, false);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores the string from חישוב_חילופים.מספר_תיבה for the given number, with its third
        /// argument fixed to false; the dispatcher passes 2 and 3.
        /// </summary>
        public static int מספר_תיבה_למספר(string טקסט, int תיבה_מספר)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(חישוב_חילופים.מספר_תיבה(טקסט, תיבה_מספר, false), false, false);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Scores the string from חישוב_חילופים.אות_ראשונה_שניה_וכו with the plain table and no
        /// כולל.
        /// </summary>
        public static int ראשונה_שניה_וכו(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                return חישוב_גימטריה.רגיל(חישוב_חילופים.אות_ראשונה_שניה_וכו(טקסט), false, false);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Per-letter sum against the גימטרית_אמת enum, with the same all-or-nothing failure as
        /// רגיל.
        /// </summary>
        public static int גימטרית_אמת(string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                        ans += (int)Enum.Parse(typeof(קבועים.גימטרית_אמת), ch.ToString());
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns the number plus its digit reversal. The first loop weights the leftmost digit by
        /// 1 and each following digit by the next power of ten, which builds the reversed number;
        /// after Reverse the second loop rebuilds the original. 123 gives 321 + 123 = 444, and 120
        /// gives 21 + 120 = 141. A negative input fails on the '-' sign and returns 0.
        /// </summary>
        public static int ישר_והפוך(int מספר)
        {
            try
            {
                int ans = 0;
                List<char> ספרות_המספר = מספר.ToString().ToList();
                int m = 1;
                foreach (char item in ספרות_המספר)
                {
                    ans += m * int.Parse(item.ToString());
                    m *= 10;
                }
                m = 1;
                // Reverse works in place on the list, so the second loop reads the digits from
                // last to first.
                ספרות_המספר.Reverse();
                foreach (char item in ספרות_המספר)
                {
                    ans += m * int.Parse(item.ToString());
                    m *= 10;
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        #endregion

        #region חישוב מערכת
        /// <summary>
        /// Uses the shared filling rules from קובץ_שמירה_סטטי.הגדרות_מילוי, so results follow any
        /// change to those settings. The group methods above all go through this overload.
        /// </summary>
        public static int חישוב_בודדים(קבועים.סוגי_גימטריה סוג, string טקסט)
        {
            return חישוב_בודדים(סוג, טקסט, קובץ_שמירה_סטטי.הגדרות_מילוי);
        }

        /// <summary>
        /// Central dispatcher. Each case either calls one dedicated method or adds, subtracts or
        /// takes the absolute difference of two or three of them, and any kind without a case falls
        /// to חישוב_בודד_כללי. The rules argument reaches only the רגיל case and the cases that use
        /// the מילוי methods.
        /// </summary>
        public static int חישוב_בודדים(קבועים.סוגי_גימטריה סוג, string טקסט, Dictionary<קבועים.חוקי_מילוי, string> חוקים_מילוי)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;

                switch (סוג)
                {
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מספר_מילים:
                        return חישוב_גימטריה.מספר_מילים(טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מספר_אותיות:
                        return חישוב_גימטריה.מספר_אותיות(טקסט);

                    // Only this case takes the value of ש from the rules. Every composite case
                    // below that includes a plain sum calls רגיל directly, so there ש gets its
                    // value from the רגיל enum.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל:
                        return חישוב_גימטריה.רגיל_וש_צד(טקסט, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_וכולל:
                        return חישוב_גימטריה.רגיל(טקסט, false, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ואותיות:
                        return חישוב_גימטריה.רגיל_ואותיות(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ומילים:
                        return חישוב_גימטריה.רגיל_ומילים(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_אותיות_מילים:
                        return חישוב_גימטריה.רגיל_אותיות_מילים(טקסט, false, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_אותיות_מילים_כולל:
                        return חישוב_גימטריה.רגיל_אותיות_מילים(טקסט, false, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול:
                        return חישוב_גימטריה.רגיל(טקסט, true, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_וכולל:
                        return חישוב_גימטריה.רגיל(טקסט, true, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_ואותיות:
                        return חישוב_גימטריה.רגיל_ואותיות(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_ומילים:
                        return חישוב_גימטריה.רגיל_ומילים(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_אותיות_מילים:
                        return חישוב_גימטריה.רגיל_אותיות_מילים(טקסט, true, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_אותיות_מילים_כולל:
                        return חישוב_גימטריה.רגיל_אותיות_מילים(טקסט, true, true);

                    // Reduces the plain sum of the text, not the text itself, to one digit.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.קטן_קטן:
                        return חישוב_גימטריה.קטן_קטן(חישוב_גימטריה.רגיל(טקסט, false, false));

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ריבוע_רגיל:
                        return חישוב_גימטריה.ריבוע(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ריבוע_גדול:
                        return חישוב_גימטריה.ריבוע(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מסתתר_רגיל:
                        return חישוב_גימטריה.מסתתר(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מסתתר_גדול:
                        return חישוב_גימטריה.מסתתר(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.משולש_מילה:
                        return חישוב_גימטריה.משולש_מילה(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלת_מילה_רגיל:
                        return חישוב_גימטריה.הכפלת_מילה(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלת_מילה_גדול:
                        return חישוב_גימטריה.הכפלת_מילה(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.משולש_מילה_הפוך:
                        return חישוב_גימטריה.משולש_מילה(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הרמחל:
                        return חישוב_גימטריה.הרמחל(טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אלכסון:
                        return חישוב_גימטריה.אלכסון(טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אלכסון_בלבד:
                        return חישוב_גימטריה.אלכסון_בלבד(טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכאת_מילה:
                        return חישוב_גימטריה.הכאת_מילה(טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ניקוד:
                        return חישוב_גימטריה.ניקוד(טקסט);

                    // בדיקת_אמת receives the plain sum of the text, without כולל.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.בדיקת_אמת:
                        return חישוב_גימטריה.בדיקת_אמת(חישוב_גימטריה.רגיל(טקסט, false, false));

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_רגיל:
                        return חישוב_גימטריה.מילוי(טקסט, false, חוקים_מילוי);
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_גדול:
                        return חישוב_גימטריה.מילוי(טקסט, true, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_בלבד_רגיל:
                        return חישוב_גימטריה.מילוי_בלבד(טקסט, false, חוקים_מילוי);
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_בלבד_גדול:
                        return חישוב_גימטריה.מילוי_בלבד(טקסט, true, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_דמילוי_רגיל:
                        return חישוב_גימטריה.מילוי_דמילוי(טקסט, false, חוקים_מילוי);
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מילוי_דמילוי_גדול:
                        return חישוב_גימטריה.מילוי_דמילוי(טקסט, true, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ראשי_תיבות:
                        return חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.סופי_תיבות:
                        return חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אות_שניה:
                        return חישוב_גימטריה.מספר_תיבה_למספר(טקסט, 2);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אות_שלישית:
                        return חישוב_גימטריה.מספר_תיבה_למספר(טקסט, 3);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ראשונה_שניה_וכו:
                        return חישוב_גימטריה.ראשונה_שניה_וכו(טקסט);

                    // Composite kinds from here on use חישוב_בודד_כללי for their table-based
                    // parts, such as משולש_רגיל, which סוג_גימטריה routes to its enum.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ומשולש:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.משולש_רגיל, טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ריבוע_משולש:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.משולש_רגיל, טקסט) + חישוב_גימטריה.ריבוע(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ומסתתר:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_גימטריה.מסתתר(טקסט, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ומילוי:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_גימטריה.מילוי(טקסט, false, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.לפני_פר_אחרי:
                        return חישוב_בודד_כללי(קבועים.סוגי_גימטריה.לפני_פענח_רזא, טקסט) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.אחרי_ספר_הפליאה, טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_ומילוי:
                        return חישוב_גימטריה.רגיל(טקסט, true, false) + חישוב_גימטריה.מילוי(טקסט, true, חוקים_מילוי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_ומסתתר:
                        return חישוב_גימטריה.רגיל(טקסט, true, false) + חישוב_גימטריה.מסתתר(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_ומשולש:
                        return חישוב_גימטריה.רגיל(טקסט, true, false) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.משולש_גדול, טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.גדול_וריבוע:
                        return חישוב_גימטריה.רגיל(טקסט, true, false) + חישוב_גימטריה.ריבוע(טקסט, true);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ואת_בש:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.את_בש, טקסט);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.רגיל_ואיק_בכר:
                        return חישוב_גימטריה.רגיל(טקסט, false, false) + חישוב_בודד_כללי(קבועים.סוגי_גימטריה.איק_בכר, טקסט);

                    // Only some differences are wrapped in Math.Abs. This one, הפרש_משולש_וריבוע
                    // and פנים_מילה cannot be negative, while משולש_פחות_רגיל, ריבוע_פחות_רגיל and
                    // אחרי_פחות_רגיל return a negative number whenever the plain sum is the larger
                    // term.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.איק_בכר_פחות_רגיל:
                        return Math.Abs(חישוב_בודד_כללי(קבועים.סוגי_גימטריה.איק_בכר, טקסט) - חישוב_גימטריה.רגיל(טקסט, false, false));

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.משולש_פחות_רגיל:
                        return חישוב_בודד_כללי(קבועים.סוגי_גימטריה.משולש_רגיל, טקסט) - חישוב_גימטריה.רגיל(טקסט, false, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ריבוע_פחות_רגיל:
                        return חישוב_גימטריה.ריבוע(טקסט, false) - חישוב_גימטריה.רגיל(טקסט, false, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אחרי_פחות_רגיל:
                        return חישוב_בודד_כללי(קבועים.סוגי_גימטריה.אחרי_ספר_הפליאה, טקסט) - חישוב_גימטריה.רגיל(טקסט, false, false);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הפרש_משולש_וריבוע:
                        return Math.Abs(חישוב_בודד_כללי(קבועים.סוגי_גימטריה.משולש_רגיל, טקסט) - חישוב_גימטריה.ריבוע(טקסט, false));

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.ראשי_תיבות_וסופי_תיבות:
                        return חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, false) + חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, true);

                    // Plain sum minus both the true and false parts of ראשי_וסופי_תיבות, returned
                    // as an absolute value.
                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.פנים_מילה:
                        return Math.Abs(חישוב_גימטריה.רגיל(טקסט, false, false) - חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, false) - חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט, true));

                    // Kinds with no case here, including the table kinds listed in סוג_גימטריה,
                    // are scored letter by letter. A kind with neither a case nor a table entry
                    // scores 0 whenever the text contains a letter.
                    default:
                        return חישוב_גימטריה.חישוב_בודד_כללי(סוג, טקסט);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Looks up the enum type for the kind once per letter and parses each accepted letter as a
        /// member name of that type. A null type from סוג_גימטריה, or a letter missing from the
        /// enum, makes Enum.Parse throw inside the loop, so the whole text scores 0 and a Fatal
        /// entry is logged.
        /// </summary>
        static int חישוב_בודד_כללי(קבועים.סוגי_גימטריה סוג, string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                        ans += (int)Enum.Parse(סוג_גימטריה(סוג), ch.ToString());
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Table of the kinds whose score is a plain per-letter lookup, mapping each kind to the
        /// enum type that holds its letter values. Any other kind returns null.
        /// </summary>
        static Type סוג_גימטריה(קבועים.סוגי_גימטריה סוג)
        {
            try
            {
                switch (סוג)
                {

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.קטן_רגיל:
                        return typeof(קטן_רגיל);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.קטן_גדול:
                        return typeof(קטן_גדול);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.משולש_רגיל:
                        return typeof(קבועים.משולש_רגיל);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.משולש_גדול:
                        return typeof(משולש_גדול);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלה_רגיל:
                        return typeof(הכפלה_רגיל);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלה_גדול:
                        return typeof(הכפלה_גדול);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלה_כפולה_רגיל:
                        return typeof(הכפלה_כפולה_רגיל);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.הכפלה_כפולה_גדול:
                        return typeof(הכפלה_כפולה_גדול);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.מיקום_האות:
                        return typeof(קבועים.מיקום_האות);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.פירור:
                        return typeof(פירור);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.קווים:
                        return typeof(קווים);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.במדבר_רבה:
                        return typeof(במדבר_רבה);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אנא_בכח:
                        return typeof(אנא_בכח);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.לפני_פענח_רזא:
                        return typeof(לפני_פענח_רזא);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.לפני_ספר_הפליאה:
                        return typeof(לפני_ספר_הפליאה);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.לפני_הארי:
                        return typeof(לפני_הארי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.לפני_בן_איש_חי:
                        return typeof(לפני_בן_איש_חי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אחרי_ספר_הפליאה:
                        return typeof(אחרי_ספר_הפליאה);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אחרי_בן_איש_חי:
                        return typeof(אחרי_בן_איש_חי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אחרי_הארי:
                        return typeof(אחרי_הארי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.את_בש:
                        return typeof(את_בש);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אט_בח_רבנו_חננאל:
                        return typeof(אט_בח_רבנו_חננאל);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אט_בח_רשי:
                        return typeof(אט_בח_רשי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אל_בם:
                        return typeof(אל_בם);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אכ_בי:
                        return typeof(אכ_בי);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.איק_בכר:
                        return typeof(איק_בכר);

                    case חישוב_תורני.חישוב.קבועים.סוגי_גימטריה.אחס_בטע:
                        return typeof(אחס_בטע);

                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Same shared-rules default as the first overload, for the second kind enum.
        /// </summary>
        public static int חישוב_בודדים(קבועים.סוגי_גימטריה_לא_רשמי סוג, string טקסט)
        {
            return חישוב_בודדים(סוג, טקסט, קובץ_שמירה_סטטי.הגדרות_מילוי);
        }

        /// <summary>
        /// Every kind of this enum is scored by the table-based sum in חישוב_בודד_כללי; empty or
        /// null text gives 0 before the switch.
        /// </summary>
        public static int חישוב_בודדים(קבועים.סוגי_גימטריה_לא_רשמי סוג, string טקסט, Dictionary<קבועים.חוקי_מילוי, string> חוקים_מילוי)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                switch (סוג)
                {
                    default:
                        return חישוב_גימטריה.חישוב_בודד_כללי(סוג, טקסט);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Same per-letter parse and all-or-nothing failure as the other חישוב_בודד_כללי, with the
        /// type chosen by the סוג_גימטריה overload for this enum.
        /// </summary>
        static int חישוב_בודד_כללי(קבועים.סוגי_גימטריה_לא_רשמי סוג, string טקסט)
        {
            try
            {
                if (String.IsNullOrEmpty(טקסט))
                    return 0;
                int ans = 0;
                foreach (char ch in טקסט)
                {
                    if (תוספות_לטקסטים.זה_אות_עברית(ch))
                        ans += (int)Enum.Parse(סוג_גימטריה(סוג), ch.ToString());
                }
                return ans;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Only סופיות has a table. Any other kind returns null, which makes its score 0 once a
        /// letter is parsed.
        /// </summary>
        static Type סוג_גימטריה(קבועים.סוגי_גימטריה_לא_רשמי סוג)
        {
            try
            {
                switch (סוג)
                {
                    case קבועים.סוגי_גימטריה_לא_רשמי.סופיות:
                        return typeof(סופיות);
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion
    }
}
