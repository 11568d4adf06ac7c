/*
 * Rewrites Hebrew text by the letter-substitution schemes listed in סוגי_חילופים: spelling letters
 * out (מילוי), stepping each letter back or forward, taking the first, last or n-th letter of each
 * piece, and fixed pairings such as את_בש and אל_בם. חישוב_חילוף_בודד is the dispatcher. It first
 * passes the text through טקסט_עם_מספרים_לעברית and then calls the matching public method. Most of
 * those methods walk the text one character at a time and hand each character to a private
 * per-letter switch. חשב_הכל runs the dispatcher once for each type in רשימות.רשימת_סוגי_חילופים,
 * using the settings held in קובץ_שמירה_סטטי. Apart from the two overloads that only supply
 * default settings, each method catches any exception, logs it with LoggerBL.Log.Fatal and returns
 * an empty string or dictionary, so a failure on one character empties the whole result instead of
 * reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.חישוב
{
    ///<summary>
    ///מְחַלְקָה המְחשבת מילויים,סיומות,פתיחות,וכו, לטקסת נתון
    ///</summary>
    public static class חישוב_חילופים
    {
        ///<summary>
        /// מחזיר מילון של כל החילופים בטקסט הנתון
        ///</summary>
        public static Dictionary<סוגי_חילופים, String> חשב_הכל(string טקסט)
        {
            // A duplicate type in the list makes Dictionary.Add throw. The catch then discards
            // every result already computed and returns an empty dictionary.
            try
            {
                Dictionary<סוגי_חילופים, String> חילופים = new Dictionary<סוגי_חילופים, string>();
                // Each entry goes through the overload that takes no settings, so the filling
                // rules and digit settings come from קובץ_שמירה_סטטי and not from the caller.
                foreach (var חילוף in רשימות.רשימת_סוגי_חילופים())
                    חילופים.Add(חילוף, חישוב_חילוף_בודד(חילוף, טקסט));
                return חילופים;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new Dictionary<סוגי_חילופים, String>();
            }
        }

        ///<summary>
        /// מחשב מילוי לטקסט מסויים
        ///</summary>
        public static String מילוי(String טקסט, Dictionary<חוקי_מילוי, String> חוקים)
        {
            try
            {
                // Null rules are refused up front because אות_מילוי would otherwise throw on the
                // first letter it looks up in the dictionary.
                if (חוקים == null || string.IsNullOrEmpty(טקסט))
                    return "";
                String מילוי = "";
                // Characters that fail זה_אות_עברית are dropped, and each kept letter is followed
                // by one space, so the result ends with a trailing space; for "ים" it is "יוד מם
                // ".
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות))
                        מילוי += אות_מילוי(אות, חוקים) + " ";
                return מילוי;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב מילוי של אות מסויים
        ///</summary>
        public static String אות_מילוי(char אות, Dictionary<חוקי_מילוי, String> חוקים)
        {
            try
            {
                // The letters י, כ, מ, נ, ס and ק, with their finals, have fixed spellings. The
                // other letters read their spelling from the rules dictionary, so a missing key
                // throws KeyNotFoundException and the catch returns an empty string. A final form
                // always takes the same spelling as its regular letter.
                switch (אות)
                {
                    case 'א': return חוקים[חוקי_מילוי.א];
                    case 'ב': return חוקים[חוקי_מילוי.ב];
                    case 'ג': return חוקים[חוקי_מילוי.ג];
                    case 'ד': return חוקים[חוקי_מילוי.ד];
                    case 'ה': return חוקים[חוקי_מילוי.ה];
                    case 'ו': return חוקים[חוקי_מילוי.ו];
                    case 'ז': return חוקים[חוקי_מילוי.ז];
                    case 'ח': return חוקים[חוקי_מילוי.ח];
                    case 'ט': return חוקים[חוקי_מילוי.ט];
                    case 'י': return "יוד";
                    case 'כ': return "כף";
                    case 'ך': return "כף";
                    case 'ל': return חוקים[חוקי_מילוי.ל];
                    case 'מ': return "מם";
                    case 'ם': return "מם";
                    case 'נ': return "נון";
                    case 'ן': return "נון";
                    case 'ס': return "סמך";
                    case 'ע': return חוקים[חוקי_מילוי.ע];
                    case 'פ': return חוקים[חוקי_מילוי.פ];
                    case 'ף': return חוקים[חוקי_מילוי.פ];
                    case 'צ': return חוקים[חוקי_מילוי.צ];
                    case 'ץ': return חוקים[חוקי_מילוי.צ];
                    case 'ק': return "קוף";
                    case 'ר': return חוקים[חוקי_מילוי.ר];
                    case 'ש': return חוקים[חוקי_מילוי.ש];
                    case 'ת': return חוקים[חוקי_מילוי.ת];
                    // Any unlisted character yields an empty string rather than an exception.
                    default: return "";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב מילוי בלבד, ללא המילוי עצמו, לטקסט המסויים
        ///</summary>
        public static String מילוי_בלבד(string טקסט, Dictionary<חוקי_מילוי, String> חוקים)
        {
            try
            {
                if (חוקים == null || string.IsNullOrEmpty(טקסט))
                    return "";
                String מילוי_בלבד = "";
                // Each letter is spelled with אות_מילוי and then stripped by אות_מילוי_בלבד. For
                // "ים" the spellings "יוד" and "מם" become "וד" and "ם", giving "וד ם " with the
                // same trailing space as מילוי.
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות))
                        מילוי_בלבד += אות_מילוי_בלבד(אות_מילוי(אות, חוקים)) + " ";
                return מילוי_בלבד;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב מילוי בלבד, ללא המילוי עצמו, לאות נתונה
        ///</summary>
        public static String אות_מילוי_בלבד(string מילוי)
        {
            try
            {
                if (string.IsNullOrEmpty(מילוי))
                    return "";
                String value = "";
                // The generic loop below removes every occurrence of the first character, not only
                // the first one, so these spellings are handled before it. Through the loop, "הה"
                // would come out empty and "ואו" would come out as "א"; the listed results keep
                // the repeated letter instead.
                if (מילוי == "הה") return "ה";
                if (מילוי == "וו") return "ו";
                if (מילוי == "ואו") return "או";
                if (מילוי == "ויו") return "יו";
                // The comparison is by exact char, so a final form does not match its regular
                // letter: "מם" keeps its ם and gives "ם", and "נון" gives "ון".
                foreach (var אות in מילוי)
                    if (אות != מילוי[0])
                        value += אות;
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב מילוי של מילוי של טקסט מסויים
        ///</summary>
        public static String מילוי_דמילוי(string טקסט, Dictionary<חוקי_מילוי, String> חוקים)
        {
            try
            {
                if (חוקים == null || string.IsNullOrEmpty(טקסט))
                    return "";
                // The second pass spells every character of the first pass's output, and its
                // spaces go through the same זה_אות_עברית test as any other character. For "י" the
                // first pass gives "יוד ", and the second spells י, ו and ד in turn.
                return מילוי(מילוי(טקסט, חוקים), חוקים);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב פתיחות על פי השיטה הנתונה לטקסט מסויים
        ///</summary>
        public static String לפני(String טקסט, שיטות_לפני שיטה)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                // Hebrew letters and spaces go through אות_לפני, digits step down through
                // ספרה_לפני_אחרי, and any other character is dropped. A space comes back as a
                // space through the default case of the switch.
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_לפני(אות, שיטה);
                    else if ('0' <= אות && אות <= '9')
                        value += ספרה_לפני_אחרי(אות, true);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב פתיחות על פי השיטה הנתונה לאות מסויימת
        ///</summary>
        private static String אות_לפני(char אות, שיטות_לפני שיטה)
        {
            try
            {
                // The regular letters ב to ת step back one place in the 22-letter order for every
                // method. Only א and the five finals depend on the method.
                switch (אות)
                {
                    case 'א':
                        // א has no earlier letter, so each method wraps it differently. The
                        // remaining method, בן_איש_חי, goes back to the last final, ץ, as its
                        // forward step wraps ץ to א.
                        if (שיטה == שיטות_לפני.פענח_רזא) return "ת";
                        else if (שיטה == שיטות_לפני.ספר_הפליאה) return "ב";
                        else if (שיטה == שיטות_לפני.הארי) return "א";
                        else return "ץ";
                    case 'ב': return "א";
                    case 'ג': return "ב";
                    case 'ד': return "ג";
                    case 'ה': return "ד";
                    case 'ו': return "ה";
                    case 'ז': return "ו";
                    case 'ח': return "ז";
                    case 'ט': return "ח";
                    case 'י': return "ט";
                    case 'כ': return "י";
                    case 'ל': return "כ";
                    case 'מ': return "ל";
                    case 'נ': return "מ";
                    case 'ס': return "נ";
                    case 'ע': return "ס";
                    case 'פ': return "ע";
                    case 'צ': return "פ";
                    case 'ק': return "צ";
                    case 'ר': return "ק";
                    case 'ש': return "ר";
                    case 'ת': return "ש";
                    // For the finals, פענח_רזא and ספר_הפליאה step back from the regular form, so
                    // ך gives י. הארי returns the regular form itself, so ך gives כ. Any other
                    // method walks back through the order ת, ך, ם, ן, ף, ץ, so ך gives ת and ם
                    // gives ך.
                    case 'ך':
                        if (שיטה == שיטות_לפני.פענח_רזא || שיטה == שיטות_לפני.ספר_הפליאה) return "י";
                        else if (שיטה == שיטות_לפני.הארי) return "כ";
                        else return "ת";
                    case 'ם':
                        if (שיטה == שיטות_לפני.פענח_רזא || שיטה == שיטות_לפני.ספר_הפליאה) return "ל";
                        else if (שיטה == שיטות_לפני.הארי) return "מ";
                        else return "ך";
                    case 'ן':
                        if (שיטה == שיטות_לפני.פענח_רזא || שיטה == שיטות_לפני.ספר_הפליאה) return "מ";
                        else if (שיטה == שיטות_לפני.הארי) return "נ";
                        else return "ם";
                    case 'ף':
                        if (שיטה == שיטות_לפני.פענח_רזא || שיטה == שיטות_לפני.ספר_הפליאה) return "ע";
                        else if (שיטה == שיטות_לפני.הארי) return "פ";
                        else return "ן";
                    case 'ץ':
                        if (שיטה == שיטות_לפני.פענח_רזא || שיטה == שיטות_לפני.ספר_הפליאה) return "פ";
                        else if (שיטה == שיטות_לפני.הארי) return "צ";
                        else return "ף";
                    // A space and any other unlisted character become a single space.
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב סיומות על פי השיטה הנתונה לטקסט מסויים
        ///</summary>
        public static String אחרי(String טקסט, שיטות_אחרי שיטה)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String אחרי = "";
                // The same filtering as in לפני: letters and spaces go through אות_אחרי, digits
                // step up through ספרה_לפני_אחרי, and other characters are dropped.
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        אחרי += אות_אחרי(אות, שיטה);
                    else if ('0' <= אות && אות <= '9')
                        אחרי += ספרה_לפני_אחרי(אות, false);
                return אחרי;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב סיומות על פי השיטה הנתונה לאות מסויימת
        ///</summary>
        private static String אות_אחרי(char אות, שיטות_אחרי שיטה)
        {
            try
            {
                // Most regular letters move one place forward for every method. The branches below
                // differ only on מ, נ, פ, צ, ת and the finals.
                switch (אות)
                {
                    case 'א': return "ב";
                    case 'ב': return "ג";
                    case 'ג': return "ד";
                    case 'ד': return "ה";
                    case 'ה': return "ו";
                    case 'ו': return "ז";
                    case 'ז': return "ח";
                    case 'ח': return "ט";
                    case 'ט': return "י";
                    case 'י': return "כ";
                    case 'כ': return "ל";
                    case 'ל': return "מ";
                    case 'ס': return "ע";
                    case 'ע': return "פ";
                    case 'ק': return "ר";
                    case 'ר': return "ש";
                    case 'ש': return "ת";
                    // With הארי, the letters מ, נ, פ and צ go to their own final form, and that
                    // final then goes on to the next regular letter (ם gives נ, ץ gives ק). The
                    // order therefore runs מ, ם, נ, ן, ס, while כ still goes straight to ל.
                    case 'מ':
                        if (שיטה == שיטות_אחרי.הארי) return "ם";
                        else return "נ";
                    case 'נ':
                        if (שיטה == שיטות_אחרי.הארי) return "ן";
                        else return "ס";
                    case 'פ':
                        if (שיטה == שיטות_אחרי.הארי) return "ף";
                        else return "צ";
                    case 'צ':
                        if (שיטה == שיטות_אחרי.הארי) return "ץ";
                        else return "ק";
                    // With בן_איש_חי, ת continues into the finals ך, ם, ן, ף, ץ, and ץ wraps back
                    // to א. This is the exact reverse of that method's path in אות_לפני. Other
                    // methods wrap ת straight to א.
                    case 'ת':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "ך";
                        else return "א";
                    // Outside בן_איש_חי, a final counts as its regular letter and steps forward
                    // from there: ך gives ל, ם gives נ, ן gives ס, ף gives צ and ץ gives ק.
                    case 'ך':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "ם";
                        else return "ל";
                    case 'ם':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "ן";
                        else return "נ";
                    case 'ן':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "ף";
                        else return "ס";
                    case 'ף':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "ץ";
                        else return "צ";
                    case 'ץ':
                        if (שיטה == שיטות_אחרי.בן_איש_חי) return "א";
                        else return "ק";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב פתיחות/סיומות של ספרה נתונה
        ///</summary>
        private static String ספרה_לפני_אחרי(char ספרה, bool חישוב_לפני)
        {
            try
            {
                // Digits wrap around: stepping back from 0 gives 9, and stepping forward from 9
                // gives 0. Any other digit is parsed and moved by one, so '5' gives "4" before and
                // "6" after.
                string value = ספרה.ToString();
                if (value == "0" & חישוב_לפני)
                    return "9";
                else if (value == "9" && !חישוב_לפני)
                    return "0";
                else
                {
                    int n = int.Parse(value);
                    if (חישוב_לפני)
                        n--;
                    else n++;
                    return n.ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב ראשי/סופי תיבות לטקסט מסויים
        ///</summary>
        public static String ראשי_וסופי_תיבות(string טקסט, bool רת)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                // The text is cut on the separators in פיצול_טקסט. Each piece adds at most one
                // character, the first (רת) or the last in the range 1488 to 1514, which is U+05D0
                // to U+05EA: א to ת, finals included.
                string[] שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (var שורה in שורות)
                    if (!string.IsNullOrEmpty(שורה))
                    {
                        if (רת)
                        {
                            // For the pieces "שלום" and "עולם", the forward scan gives "שע" and
                            // the backward scan gives "םם". A piece with no character in the range
                            // adds nothing, because its scan ends without appending.
                            for (int i = 0; i < שורה.Length; i++)
                                if (1488 <= שורה[i] && 1514 >= שורה[i])
                                {
                                    value += שורה[i].ToString();
                                    break;
                                }
                        }
                        else for (int i = שורה.Length - 1; i >= 0; i--)
                                if (1488 <= שורה[i] && 1514 >= שורה[i])
                                {
                                    value += שורה[i].ToString();
                                    break;
                                }
                    }
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב את התיבה במספר הנתון לטקסט מסויים 
        ///בפועל - זה מספר התיבה בפועל בטקסט שבנוי מרווחים שווים
        ///</summary>
        public static String מספר_תיבה(string טקסט, int תיבה_מספר, bool בפועל = false)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                // The number is one-based, so after this step 2 means index 1. A value of 0 or
                // less becomes a negative index: the first read throws, and the catch returns an
                // empty string for the whole text.
                תיבה_מספר--;
                String value = "";
                string[] שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (var שורה in שורות)
                    if (!string.IsNullOrEmpty(שורה))
                    {
                        // Each piece is filtered with עברית_בלבד before it is indexed. For the
                        // piece "שלום" and number 3, the piece yields ו.
                        string text = תוספות_למחלקות.הרחבות.עברית_בלבד(שורה);
                        // If the character at the target index is outside the Hebrew range, the
                        // loop moves i on and tries the next character. The result is therefore
                        // the first Hebrew letter at or after the target.
                        for (int i = 0; i < text.Length; i++)
                            if (i + תיבה_מספר < text.Length)
                            {
                                if (1488 <= text[i + תיבה_מספר] && 1514 >= text[i + תיבה_מספר])
                                {
                                    value += text[i + תיבה_מספר].ToString();
                                    break;
                                }
                            }
                            else
                                if (!בפועל || !(text.Length < תיבה_מספר))
                                {
                                    value += text[text.Length - 1].ToString();
                                    break;
                                }
                    }
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אות ראשונה שניה וכו של טקסט מסויים
        ///</summary>
        public static String אות_ראשונה_שניה_וכו(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                // i counts the pieces that have already added a letter, so the first such piece
                // gives its first letter, the next its second, and so on. A piece left empty by
                // the filter adds nothing and does not move the count.
                int i = 0;
                String value = "";
                string[] שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (var שורה in שורות)
                    if (!string.IsNullOrEmpty(שורה))
                    {
                        string text = תוספות_למחלקות.הרחבות.עברית_בלבד(שורה);
                        for (int j = 0; j < text.Length; j++)
                            if (j + i < text.Length)
                            {
                                // As in מספר_תיבה, a non-Hebrew character at the target index
                                // makes the loop try the next one. i grows only when something is
                                // appended.
                                if (1488 <= text[j + i] && 1514 >= text[j + i])
                                {
                                    value += text[j + i].ToString();
                                    i++;
                                    break;
                                }
                            }
                            else
                            {
                                // A piece shorter than the counter gives its last character. For
                                // the pieces "אבג", "דהו" and "ז" the result is "אהז".
                                value += text[text.Length - 1].ToString();
                                i++;
                                break;
                            }
                    }
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב ראשי וסופי תיבות של טקסט מסויים
        ///</summary>
        public static String ראשי_תיבות_וסופי_תיבות(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String r_v_s = "";
                string[] שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (var שורה in שורות)
                    if (!string.IsNullOrEmpty(שורה))
                    {
                        // Each piece adds its first and then its last Hebrew letter, so a
                        // one-letter piece adds the same letter twice. The pieces "שלום" and
                        // "עולם" give "שםעם".
                        for (int i = 0; i < שורה.Length; i++)
                            if (1488 <= שורה[i] && 1514 >= שורה[i])
                            {
                                r_v_s += שורה[i].ToString();
                                break;
                            }
                        for (int j = שורה.Length - 1; j >= 0; j--)
                            if (1488 <= שורה[j] && 1514 >= שורה[j])
                            {
                                r_v_s += שורה[j].ToString();
                                break;
                            }
                    }
                return r_v_s;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב את בש של טקסט
        ///</summary>
        public static String את_בש(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                // Letters and spaces are kept and mapped, and other characters are dropped. For
                // "בת" the result is "שא".
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_את_בש(אות);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב את בש לאות מסויימת
        ///</summary>
        private static String אות_את_בש(char אות)
        {
            try
            {
                // Letters pair off from the two ends of the 22-letter order, א with ת and ב with
                // ש, and finals map as their regular form. Applying the map twice returns each
                // regular letter unchanged, while a final comes back as its regular form.
                switch (אות)
                {
                    case 'א': return "ת";
                    case 'ב': return "ש";
                    case 'ג': return "ר";
                    case 'ד': return "ק";
                    case 'ה': return "צ";
                    case 'ו': return "פ";
                    case 'ז': return "ע";
                    case 'ח': return "ס";
                    case 'ט': return "נ";
                    case 'י': return "מ";
                    case 'כ': return "ל";
                    case 'ך': return "ל";
                    case 'ל': return "כ";
                    case 'מ': return "י";
                    case 'ם': return "י";
                    case 'נ': return "ט";
                    case 'ן': return "ט";
                    case 'ס': return "ח";
                    case 'ע': return "ז";
                    case 'פ': return "ו";
                    case 'ף': return "ו";
                    case 'צ': return "ה";
                    case 'ץ': return "ה";
                    case 'ק': return "ד";
                    case 'ר': return "ג";
                    case 'ש': return "ב";
                    case 'ת': return "א";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אט בח ע”פ השיטה הנתונה לטקסט מסויים
        ///</summary>
        public static String אט_בח(string טקסט, שיטות_אט_בח שיטה)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_אט_בח(אות, שיטה);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב אט בח ע”פ השיטה הנתונה לאות מסויימת
        ///</summary>
        private static String אות_אט_בח(char אות, שיטות_אט_בח שיטה)
        {
            try
            {
                // Both methods share the pairs א–ט, ב–ח, ג–ז, ד–ו, י–צ, כ–פ, ל–ע and מ–ס, and ה
                // always gives נ. The two branches differ only on נ, ק, ר, ש, ת and the finals.
                switch (אות)
                {
                    case 'א': return "ט";
                    case 'ב': return "ח";
                    case 'ג': return "ז";
                    case 'ד': return "ו";
                    case 'ה': return "נ";
                    case 'ו': return "ד";
                    case 'ז': return "ג";
                    case 'ח': return "ב";
                    case 'ט': return "א";
                    case 'י': return "צ";
                    case 'כ': return "פ";
                    case 'ל': return "ע";
                    case 'מ': return "ס";
                    case 'ס': return "מ";
                    case 'ע': return "ל";
                    case 'פ': return "כ";
                    case 'צ': return "י";
                    // With רבנו_חננאל, the remaining letters pair as נ–ה, ק–ת and ר–ש, and each
                    // final maps as its regular form (ך gives פ, ץ gives י). With any other
                    // method, such as רשי, they pair with finals instead: ק–ץ, ר–ף, ש–ן and ת–ם,
                    // while נ gives ך and ך gives ה.
                    case 'נ':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ה";
                        else return "ך";
                    case 'ק':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ת";
                        else return "ץ";
                    case 'ר':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ש";
                        else return "ף";
                    case 'ש':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ר";
                        else return "ן";
                    case 'ת':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ק";
                        else return "ם";
                    case 'ך':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "פ";
                        else return "ה";
                    case 'ם':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ס";
                        else return "ת";
                    case 'ן':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "ה";
                        else return "ש";
                    case 'ף':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "כ";
                        else return "ר";
                    case 'ץ':
                        if (שיטה == שיטות_אט_בח.רבנו_חננאל) return "י";
                        else return "ק";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אל בם על טקסט מסויים
        ///</summary>
        public static String אל_בם(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_אל_בם(אות);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב אל בם לאות מסויימת
        ///</summary>
        private static String אות_אל_בם(char אות)
        {
            try
            {
                // Each letter moves eleven places, half of the 22-letter cycle. So א and ל swap, כ
                // and ת swap, and applying the map twice returns each regular letter; finals move
                // as their regular form.
                switch (אות)
                {
                    case 'א': return "ל";
                    case 'ב': return "מ";
                    case 'ג': return "נ";
                    case 'ד': return "ס";
                    case 'ה': return "ע";
                    case 'ו': return "פ";
                    case 'ז': return "צ";
                    case 'ח': return "ק";
                    case 'ט': return "ר";
                    case 'י': return "ש";
                    case 'כ': return "ת";
                    case 'ך': return "ת";
                    case 'ל': return "א";
                    case 'מ': return "ב";
                    case 'ם': return "ב";
                    case 'נ': return "ג";
                    case 'ן': return "ג";
                    case 'ס': return "ד";
                    case 'ע': return "ה";
                    case 'פ': return "ו";
                    case 'ף': return "ו";
                    case 'צ': return "ז";
                    case 'ץ': return "ז";
                    case 'ק': return "ח";
                    case 'ר': return "ט";
                    case 'ש': return "י";
                    case 'ת': return "כ";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אכ בי על טקסט מסויים
        ///</summary>
        public static String אכ_בי(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_אכ_בי(אות);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב אכ בי לאות מסויימת
        ///</summary>
        private static String אות_אכ_בי(char אות)
        {
            try
            {
                // The letters א to כ are reversed among themselves, and ל to ת likewise. ו and פ
                // sit in the middle of their halves, so each maps to itself; finals map as their
                // regular form.
                switch (אות)
                {
                    case 'א': return "כ";
                    case 'ב': return "י";
                    case 'ג': return "ט";
                    case 'ד': return "ח";
                    case 'ה': return "ז";
                    case 'ו': return "ו";
                    case 'ז': return "ה";
                    case 'ח': return "ד";
                    case 'ט': return "ג";
                    case 'י': return "ב";
                    case 'כ': return "א";
                    case 'ך': return "א";
                    case 'ל': return "ת";
                    case 'מ': return "ש";
                    case 'ם': return "ש";
                    case 'נ': return "ר";
                    case 'ן': return "ר";
                    case 'ס': return "ק";
                    case 'ע': return "צ";
                    case 'פ': return "פ";
                    case 'ף': return "פ";
                    case 'צ': return "ע";
                    case 'ץ': return "ע";
                    case 'ק': return "ס";
                    case 'ר': return "נ";
                    case 'ש': return "מ";
                    case 'ת': return "ל";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב איק בכר על טקסט מסויים
        ///</summary>
        public static String איק_בכר(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_איק_בכר(אות);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב איק בכר לאות מסויימת
        ///</summary>
        private static String אות_איק_בכר(char אות)
        {
            try
            {
                // Here the finals are letters in their own right. The order is א to ת followed by
                // ך, ם, ן, ף, ץ, 27 places in all, and each letter moves nine places forward,
                // wrapping at the end. So ק, at place 19, gives א, and ץ gives ט. The map is not
                // its own inverse: three applications return to the start.
                switch (אות)
                {
                    case 'א': return "י";
                    case 'ב': return "כ";
                    case 'ג': return "ל";
                    case 'ד': return "מ";
                    case 'ה': return "נ";
                    case 'ו': return "ס";
                    case 'ז': return "ע";
                    case 'ח': return "פ";
                    case 'ט': return "צ";
                    case 'י': return "ק";
                    case 'כ': return "ר";
                    case 'ל': return "ש";
                    case 'מ': return "ת";
                    case 'נ': return "ך";
                    case 'ס': return "ם";
                    case 'ע': return "ן";
                    case 'פ': return "ף";
                    case 'צ': return "ץ";
                    case 'ק': return "א";
                    case 'ר': return "ב";
                    case 'ש': return "ג";
                    case 'ת': return "ד";
                    case 'ך': return "ה";
                    case 'ם': return "ו";
                    case 'ן': return "ז";
                    case 'ף': return "ח";
                    case 'ץ': return "ט";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אחס בטע על טקסט מסויים
        ///</summary>
        public static String אחס_בטע(string טקסט)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String value = "";
                // Letters and spaces go through the seven-step map below, other characters are
                // dropped, and a space stays a space.
                foreach (var אות in טקסט)
                    if (תוספות_לטקסטים.זה_אות_עברית(אות) || אות == ' ')
                        value += אות_אחס_בטע(אות);
                return value;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
        ///<summary>
        /// מחשב אחס בטע לאות מסויימת
        ///</summary>
        private static String אות_אחס_בטע(char אות)
        {
            try
            {
                // Each letter moves seven places forward through the 21 letters א to ש, wrapping
                // from ש back to א, with finals treated as their regular letters. ת is left out of
                // that cycle: ש maps to ת instead of ז, and ת maps to ז.
                switch (אות)
                {
                    case 'א': return "ח";
                    case 'ב': return "ט";
                    case 'ג': return "י";
                    case 'ד': return "כ";
                    case 'ה': return "ל";
                    case 'ו': return "מ";
                    case 'ז': return "נ";
                    case 'ח': return "ס";
                    case 'ט': return "ע";
                    case 'י': return "פ";
                    case 'כ': return "צ";
                    case 'ך': return "צ";
                    case 'ל': return "ק";
                    case 'מ': return "ר";
                    case 'ם': return "ר";
                    case 'נ': return "ש";
                    case 'ן': return "ש";
                    case 'ס': return "א";
                    case 'ע': return "ב";
                    case 'פ': return "ג";
                    case 'ף': return "ג";
                    case 'צ': return "ד";
                    case 'ץ': return "ד";
                    case 'ק': return "ה";
                    case 'ר': return "ו";
                    case 'ש': return "ת";
                    case 'ת': return "ז";
                    default: return " ";
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב מילים מסתתרות לטקסט מסויים
        ///</summary>
        public static String מסתתר(string טקסט, bool גדול)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                String מסתתרות = "";
                // The whole text is filtered with עברית_בלבד once, before the split. Pairs are
                // then formed only inside a piece, never across two pieces.
                טקסט = תוספות_למחלקות.הרחבות.עברית_בלבד(טקסט);
                List<string> שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
                // A piece of n letters yields n minus 1 adjacent pairs. Each pair looks up both
                // characters by name in the enum גדול or רגיל and takes the absolute difference of
                // the two values. It then appends the letter form of that difference from
                // מספר_לאותיות, with no separator between results.
                foreach (var שורה in שורות)
                    for (int i = 0; i < שורה.Length - 1; i++)
                        if (1488 <= שורה[i] &&
                        שורה[i] <= 1514 && 1488 <= שורה[i + 1] && 1514 >= שורה[i + 1])
                        {
                            int ערך_אות, ערך_הבאה;
                            if (גדול)
                            {
                                // Enum.Parse throws on a character that is not a member name, so
                                // one such letter sends the whole call to the catch and the result
                                // is empty.
                                ערך_אות = (int)Enum.Parse(typeof(גדול),
                                    שורה[i].ToString());
                                ערך_הבאה = (int)Enum.Parse(typeof(גדול),
                                    שורה[i + 1].ToString());
                            }
                            else
                            {
                                ערך_אות = (int)Enum.Parse(typeof(רגיל),
                                    שורה[i].ToString());
                                ערך_הבאה = (int)Enum.Parse(typeof(רגיל),
                                    שורה[i + 1].ToString());
                            }
                            מסתתרות += תוספות_לטקסטים.מספר_לאותיות(Math.Abs(ערך_אות - ערך_הבאה));
                        }
                return מסתתרות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב אותיות סופיות לטקסט מסויים
        ///</summary>
        public static String סופיות(String טקסט)
        {
            try
            {
                // This is only a wrapper: the work is done in הרחבות.אותיות_סופיות, and any
                // exception from it is logged and turned into an empty string.
                return תוספות_למחלקות.הרחבות.אותיות_סופיות(טקסט);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב משולש מילה לטקסט מסויים
        ///</summary>
        public static String משולש_מילה(string טקסט, bool הפוך)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                StringBuilder sb = new StringBuilder();
                List<string> חלקים=new List<string>();
                // The text is turned into a word list and back into one line before any cut is
                // made, so the positions below refer to that rebuilt line.
                טקסט = תוספות_למחלקות.הרחבות.רשימת_מילים_לשורת_טקסט(תוספות_למחלקות.הרחבות.טקסט_לרשימת_מילים(טקסט));
                // Cuts are made only where the character at the cut is not a space. With הפוך the
                // piece keeps the first Length minus i characters, and the test is on the last of
                // them. Otherwise it keeps the text from i onward.
                for (int i = 0; i < טקסט.Length; i++)
                    if (טקסט[הפוך ? טקסט.Length - 1 - i : i] != ' ')
                    {
                        string חלק;
                        if (הפוך)
                            חלק = תוספות_למחלקות.הרחבות.ללא_רווח_בסוף_שורה(טקסט.Substring(0, טקסט.Length - i));
                        else חלק = תוספות_למחלקות.הרחבות.ללא_רווח_בסוף_שורה(טקסט.Substring(i, טקסט.Length - i));
                        // After trimming, each piece is filtered with עברית_בלבד and kept only if
                        // it is non-empty and not seen before, in order of first appearance, one
                        // per line. For "אבג" the lines are "אבג", "בג" and "ג", or with הפוך
                        // "אבג", "אב" and "א".
                        חלק = תוספות_למחלקות.הרחבות.עברית_בלבד(חלק);
                        if (!string.IsNullOrEmpty(חלק))
                            if (!חלקים.Contains(חלק))
                            {
                                חלקים.Add(חלק);
                                sb.Append(חלק + "\n");
                            }
                    }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מחשב דילוג של מילה נתונה לאורך טקסט 
        ///</summary>
        public static String דילוג(string טקסט, int דילוג_, String מילה)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                // Without this check, a skip of zero would read the letter at i again and again,
                // matching only a word made of one repeated letter.
                if (דילוג_ == 0)
                    return "";
                // A null word throws here, and the catch returns an empty string. An empty word
                // matches at once on the first start position, and the result is that same empty
                // string.
                int אורך = מילה.Length;
                טקסט = תוספות_למחלקות.הרחבות.ללא_רווח(טקסט);
                string אותיות_בדילוג = "";
                // Every start position is tried. From i, the letters at i, i plus the skip, and so
                // on are gathered until the word's length is reached or the text runs out. For
                // "אבגדה" with skip 2 and word "אגה", start 0 gathers א, ג and ה and matches. The
                // word itself is returned, so the caller learns only whether it was found. A
                // negative skip walks backwards and throws into the catch once it passes index 0.
                for (int i = 0; i < טקסט.Length; i++)
                {
                    אותיות_בדילוג = "";
                    for (int j = i; j < טקסט.Length && אותיות_בדילוג.Length < אורך; j += דילוג_)
                        אותיות_בדילוג += טקסט[j].ToString();
                    if (אותיות_בדילוג == מילה)
                        return אותיות_בדילוג;
                }
                return "";
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מסדר את סוג החילוף שהגיע עם הטקסט הנתון בהגדרות רגילות
        ///</summary>
        public static String חישוב_חילוף_בודד(סוגי_חילופים סוג, string טקסט)
        {
            // Reads the filling rules and digit settings from the shared static settings object,
            // so results depend on whatever values it holds at the time of the call.
            return חישוב_חילוף_בודד(סוג, טקסט, מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_מילוי, מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_ספרות);
        }

        ///<summary>
        /// מסדר את סוג החילוף שהגיע עם הטקסט הנתון בהגדרות מסויימות
        ///</summary>
        public static String חישוב_חילוף_בודד(סוגי_חילופים סוג, string טקסט, Dictionary<חוקי_מילוי, String> חוקים_מילוי, Dictionary<int, String> הגדרות_ספרות)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                // Numbers are rewritten through טקסט_עם_מספרים_לעברית before dispatch, so the
                // digit branches of לפני and אחרי see only whatever digits this step leaves.
                טקסט = תוספות_לטקסטים.טקסט_עם_מספרים_לעברית(טקסט, הגדרות_ספרות);
                // Each type maps to one method and, where needed, a fixed method value. The second
                // and third letter use מספר_תיבה without בפועל, and אותיות_מסתתרות uses the רגיל
                // enum. Types without a case reach the default and get back the converted text
                // unchanged.
                switch (סוג)
                {
                    case סוגי_חילופים.מילוי: return חישוב_חילופים.מילוי(טקסט, חוקים_מילוי);
                    case סוגי_חילופים.מילוי_בלבד: return חישוב_חילופים.מילוי_בלבד(טקסט,
                        חוקים_מילוי);
                    case סוגי_חילופים.מילוי_דמילוי: return חישוב_חילופים.מילוי_דמילוי(
                        טקסט, חוקים_מילוי);
                    case סוגי_חילופים.לפני_פענח_רזא: return חישוב_חילופים.לפני(טקסט, שיטות_לפני.פענח_רזא);
                    case סוגי_חילופים.לפני_ספר_הפליאה: return חישוב_חילופים.לפני(טקסט, שיטות_לפני.ספר_הפליאה);
                    case סוגי_חילופים.לפני_הארי: return חישוב_חילופים.לפני(טקסט, שיטות_לפני.הארי);
                    case סוגי_חילופים.לפני_בן_איש_חי: return חישוב_חילופים.לפני(טקסט, שיטות_לפני.בן_איש_חי);
                    case סוגי_חילופים.אחרי_ספר_הפליאה: return חישוב_חילופים.אחרי(טקסט, שיטות_אחרי.ספר_הפליאה);
                    case סוגי_חילופים.אחרי_הארי: return חישוב_חילופים.אחרי(טקסט, שיטות_אחרי.הארי);
                    case סוגי_חילופים.אחרי_בן_איש_חי: return חישוב_חילופים.אחרי(טקסט, שיטות_אחרי.בן_איש_חי);
                    case סוגי_חילופים.ראשי_תיבות: return חישוב_חילופים.ראשי_וסופי_תיבות(
                        טקסט, true);
                    case סוגי_חילופים.סופי_תיבות: return חישוב_חילופים.ראשי_וסופי_תיבות(
                        טקסט, false);
                    case סוגי_חילופים.אות_שניה: return חישוב_חילופים.מספר_תיבה(טקסט, 2, false);
                    case סוגי_חילופים.אות_שלישית: return חישוב_חילופים.מספר_תיבה(טקסט, 3, false);
                    case סוגי_חילופים.ראשונה_שניה_וכו: return חישוב_חילופים.אות_ראשונה_שניה_וכו(טקסט);
                    case סוגי_חילופים.את_בש: return חישוב_חילופים.את_בש(טקסט);
                    case סוגי_חילופים.אט_בח_רבנו_חננאל: return חישוב_חילופים.אט_בח(טקסט,
                        שיטות_אט_בח.רבנו_חננאל);
                    case סוגי_חילופים.אט_בח_רשי: return חישוב_חילופים.אט_בח(טקסט,
                        שיטות_אט_בח.רשי);
                    case סוגי_חילופים.אל_בם: return חישוב_חילופים.אל_בם(טקסט);
                    case סוגי_חילופים.אכ_בי: return חישוב_חילופים.אכ_בי(טקסט);
                    case סוגי_חילופים.איק_בכר: return חישוב_חילופים.איק_בכר(טקסט);
                    case סוגי_חילופים.אחס_בטע: return חישוב_חילופים.אחס_בטע(טקסט);
                    case סוגי_חילופים.אותיות_מסתתרות: return חישוב_חילופים.מסתתר(טקסט, false);
                    default: return טקסט;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }

        ///<summary>
        /// מסדר את סוג החילוף שהגיע עם הטקסט הנתון בהגדרות רגילות
        ///</summary>
        public static String חישוב_חילוף_בודד(סוגי_חילופים_לא_רשמי סוג, string טקסט)
        {
            // Supplies the same default settings as the other short overload, for the second enum
            // of types.
            return חישוב_חילוף_בודד(סוג, טקסט, מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_מילוי, מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_ספרות);
        }

        ///<summary>
        /// מסדר את סוג החילוף שהגיע עם הטקסט הנתון בהגדרות מסויימות
        ///</summary>
        public static String חישוב_חילוף_בודד(סוגי_חילופים_לא_רשמי סוג, string טקסט, Dictionary<חוקי_מילוי, String> חוקים_מילוי, Dictionary<int, String> הגדרות_ספרות)
        {
            try
            {
                if (string.IsNullOrEmpty(טקסט))
                    return "";
                טקסט = תוספות_לטקסטים.טקסט_עם_מספרים_לעברית(טקסט, הגדרות_ספרות);
                // Only סופיות has a case here. Any other value of סוגי_חילופים_לא_רשמי returns the
                // text after number conversion, not an empty string.
                switch (סוג)
                {
                    case סוגי_חילופים_לא_רשמי.סופיות:
                        return חישוב_חילופים.סופיות(טקסט);
                }
                return טקסט;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return "";
            }
        }
    }
}
