/*
 * Static extension helpers for Hebrew text, WPF text controls, color conversion and integers. The
 * class has no fields, so every helper works only from its arguments. Several helpers are built
 * from the ones beside them: the string-level final-letter converters map each character through
 * the single-character converters, and רווח_בודד_בין_מילים splits with טקסט_לרשימת_מילים and
 * rejoins with רשימת_מילים_לשורת_טקסט. The highlight helpers take their colors from a צבע_יחודי
 * and pass them through DrawingColorToMediaBrush. A few helpers catch any exception, log it
 * through LoggerBL.Log.Fatal and return the input (or 0) instead of throwing.
 */
using חישוב_תורני.חישוב.קבועים;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace חישוב_תורני.תוספות_למחלקות
{
    public static class הרחבות
    {
        #region bool_

        /// <returns>כן \ לא </returns>
        public static string כן_לא(this bool ערך)
        {
            return ערך ? "כן" : "לא";
        }


        #endregion
        #region String

        /// <summary>
        /// Adds each listed letter at most once when it appears anywhere in the string, in the
        /// order of the checks below rather than the order in the text: regular letters first, then
        /// final forms. For example "שלום" yields ו, ל, ש, ם. A null string throws, since nothing
        /// here catches it.
        /// </summary>
        public static List<אותיות> אותיות_שנמצאות(this string str)
        {
            List<אותיות> _אותיות = new List<אותיות>();
            if (str.Contains('א')) _אותיות.Add(אותיות.א);
            if (str.Contains('ב')) _אותיות.Add(אותיות.ב);
            if (str.Contains('ג')) _אותיות.Add(אותיות.ג);
            if (str.Contains('ד')) _אותיות.Add(אותיות.ד);
            if (str.Contains('ה')) _אותיות.Add(אותיות.ה);
            if (str.Contains('ו')) _אותיות.Add(אותיות.ו);
            if (str.Contains('ז')) _אותיות.Add(אותיות.ז);
            if (str.Contains('ח')) _אותיות.Add(אותיות.ח);
            if (str.Contains('ט')) _אותיות.Add(אותיות.ט);
            if (str.Contains('י')) _אותיות.Add(אותיות.י);
            if (str.Contains('כ')) _אותיות.Add(אותיות.כ);
            if (str.Contains('ל')) _אותיות.Add(אותיות.ל);
            if (str.Contains('מ')) _אותיות.Add(אותיות.מ);
            if (str.Contains('נ')) _אותיות.Add(אותיות.נ);
            if (str.Contains('ס')) _אותיות.Add(אותיות.ס);
            if (str.Contains('ע')) _אותיות.Add(אותיות.ע);
            if (str.Contains('פ')) _אותיות.Add(אותיות.פ);
            if (str.Contains('צ')) _אותיות.Add(אותיות.צ);
            if (str.Contains('ק')) _אותיות.Add(אותיות.ק);
            if (str.Contains('ר')) _אותיות.Add(אותיות.ר);
            if (str.Contains('ש')) _אותיות.Add(אותיות.ש);
            if (str.Contains('ת')) _אותיות.Add(אותיות.ת);
            if (str.Contains('ך')) _אותיות.Add(אותיות.ך);
            if (str.Contains('ם')) _אותיות.Add(אותיות.ם);
            if (str.Contains('ן')) _אותיות.Add(אותיות.ן);
            if (str.Contains('ף')) _אותיות.Add(אותיות.ף);
            if (str.Contains('ץ')) _אותיות.Add(אותיות.ץ);
            return _אותיות;
        }
        /// <param name="טקסט">'q'ין אנגלית במקום שצריך בעברית 'h' ישנן טעויות כגון</param>
        /// <returns>טקסט בעברית אחרי תיקון</returns>
        public static string אנגלית_לעברית(this string טקסט)
        {
            // Maps one character at a time through החלפת_תו, so the result always has the same
            // length as the input.
            StringBuilder טקסט_בעברית = new StringBuilder();
            foreach (var תו in טקסט)
            {
                טקסט_בעברית.Append(החלפת_תו(תו));
            }

            return טקסט_בעברית.ToString();
        }
        private static char החלפת_תו(char תו)
        {
            // The character is lowercased first, so 'T' and 't' both become 'א'. Any character
            // without a case below, such as digits, spaces or Hebrew letters already in the text,
            // is returned unchanged. For example "akuo" becomes "שלום".
            switch (תו.ToString().ToLower().ToCharArray()[0])
            {
                case 'q': return '/';
                case 'w': return '\'';
                case 'e': return 'ק';
                case 'r': return 'ר';
                case 't': return 'א';
                case 'y': return 'ט';
                case 'u': return 'ו';
                case 'i': return 'ן';
                case 'o': return 'ם';
                case 'p': return 'פ';
                // The square brackets are swapped with each other rather than mapped to Hebrew
                // letters.
                case '[': return ']';
                case ']': return '[';
                case 'a': return 'ש';
                case 's': return 'ד';
                case 'd': return 'ג';
                case 'f': return 'כ';
                case 'g': return 'ע';
                case 'h': return 'י';
                case 'j': return 'ח';
                case 'k': return 'ל';
                case 'l': return 'ך';
                case ';': return 'ף';
                case '\'': return ',';
                case 'z': return 'ז';
                case 'x': return 'ס';
                case 'c': return 'ב';
                case 'v': return 'ה';
                case 'b': return 'נ';
                case 'n': return 'מ';
                case 'm': return 'צ';
                case ',': return 'ת';
                case '.': return 'ץ';
                case '/': return '.';
            }

            return תו;
        }
        /// <param name="מילה">מחרוזת של מילון</param>
        /// <returns>המחרוזת ללא האותיות הסופיות</returns>
        public static string ללא_אותיות_סופיות(this string מילה)
        {
            // Every final form in the string is replaced, wherever it sits, so "ךם" becomes "כמ".
            StringBuilder מופחת = new StringBuilder();
            foreach (var אות in מילה)
            {
                מופחת.Append(אות.ללא_אות_סופית());
            }
            return מופחת.ToString();
        }
        /// <param name="אות">תו בודד</param>
        /// <returns>האות בצורתה הרגילה</returns>
        public static char ללא_אות_סופית(this char אות)
        {
            switch (אות)
            {
                case 'ך': return 'כ';
                case 'ם': return 'מ';
                case 'ן': return 'נ';
                case 'ף': return 'פ';
                case 'ץ': return 'צ';
                default:
                    break;
            }
            return אות;
        }

        /// <param name="מילה">מחרוזת של מילון</param>
        /// <returns>המחרוזת עם האותיות הסופיות</returns>
        public static string אותיות_סופיות(this string מילה)
        {
            // Every כ, מ, נ, פ or צ is turned into its final form, not only at the end of a word,
            // so "ממ" becomes "םם".
            StringBuilder תוצאה = new StringBuilder();
            foreach (var אות in מילה)
            {
                תוצאה.Append(אות.אות_סופית());
            }
            return תוצאה.ToString();
        }
        /// <param name="אות">תו בודד</param>
        /// <returns>האות בצורתה הסופית, אם יש לה כזו</returns>
        public static char אות_סופית(this char אות)
        {
            switch (אות)
            {
                case 'כ': return 'ך';
                case 'מ': return 'ם';
                case 'נ': return 'ן';
                case 'פ': return 'ף';
                case 'צ': return 'ץ';
                default:
                    break;
            }
            return אות;
        }

        /// <param name="טקסט">מקסמים ומאכלים 'מאכלים ומקסמים' ס הפך של</param>
        /// <returns>הפך
        /// מחרוזת אחרת הפוכה מהנשלחת</returns>
        public static string טקסט_הפוך(this string טקסט)
        {
            try
            {
                StringBuilder טקסט_הפוך = new StringBuilder();
                // Reverses the string one UTF-16 character at a time, from the last index down to
                // 0. An empty string gives an empty result.
                for (int i = טקסט.Length - 1; i >= 0; i--)
                    טקסט_הפוך.Append(טקסט[i]);
                return טקסט_הפוך.ToString();
            }
            catch (Exception ex)
            {
                // A null input lands here. It is logged and returned as it came in, so the caller
                // still gets null back.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טקסט הפוך");
                LoggerBL.Log.Fatal(ex);
                return טקסט;
            }
        }

        #endregion
        #region SISGleTextBox
        public static void סימון_טקסט(this RichTextBox rtxt, int התחלה, int אורך)
        {
            // The range is given in character offsets from the start of the document. Select
            // leaves it as the box's current selection, painted yellow.
            Select(rtxt, התחלה, אורך, System.Windows.Media.Brushes.Yellow);
        }
        /// <summary>
        /// Converts an offset-based location into a navigator, and moves that navigator "pos" number of LogicalDirection characters from the original location.
        /// </summary>
        /// <param name="from">Original location</param>
        /// <param name="pos">Location is to be calculated as an offset of this many characters from FROM</param>
        private static TextPointer GetTextPointAt(TextPointer from, int pos)
        {
            // Walks forward one symbol position at a time. A step counts toward pos only when the
            // symbol behind the pointer is text, or when nothing lies behind it (the document
            // start), so element boundaries are passed over without counting.
            TextPointer ret = from;
            int i = 0;
            while (i < pos && ret != null)
            {
                if (ret.GetPointerContext(LogicalDirection.Backward) == TextPointerContext.Text
                 || ret.GetPointerContext(LogicalDirection.Backward) == TextPointerContext.None)
                    i++;
                // At the end of the content the walk stops and returns the last reachable pointer,
                // so an offset past the text clamps to the end.
                if (ret.GetPositionAtOffset(1, LogicalDirection.Forward) == null) return ret;
                ret = ret.GetPositionAtOffset(1, LogicalDirection.Forward);
            }

            return ret;
        }
        /// <summary>
        /// Both ends are measured separately from ContentStart, so each call walks the document
        /// from the start, and the cost grows with offset + length.
        /// </summary>
        private static string Select(RichTextBox rtb, int offset, int length, System.Windows.Media.Brush color)
        {
            System.Windows.Documents.TextSelection textRange = rtb.Selection;

            //پرش به ابتدای سند
            TextPointer navigator = rtb.Document.ContentStart;

            //تنظیم مکان شروع برش
            TextPointer selectionStart = GetTextPointAt(navigator, offset);

            //تنظیم مکان پایان برش
            TextPointer selectionEnd = GetTextPointAt(navigator, offset + length);

            //ست کردن مکان های انتخاب
            textRange.Select(selectionStart, selectionEnd);

            // The background is applied through the RichTextBox's own Selection, so the user's
            // current selection is replaced by this range.
            textRange.ApplyPropertyValue(TextElement.BackgroundProperty, color);

            //بازگشت متن انتخاب شده
            return rtb.Selection.Text;
        }

        #endregion
        #region TextBlock
        public static void בדיקת_סימון(this TextBlock תווית, מחלקות_בסיס.מחלקות_שמירה.צבע_יחודי<int> צבע)
        {
            // Empty text leaves the current styling unchanged rather than resetting it.
            if (string.IsNullOrEmpty(תווית.Text)) return;// אין צורך - התווית ריקה

            // int.Parse throws on text that is not a whole number, and nothing in this method
            // catches that.
            if (צבע.ערכים.Contains(int.Parse(תווית.Text)))
            {
                תווית.Foreground = צבע.צבע_גופן.DrawingColorToMediaBrush();
                תווית.Background = צבע.צבע_רקע.DrawingColorToMediaBrush();
                תווית.FontWeight = System.Windows.FontWeights.Bold;
            }
            else
            {
                תווית.Foreground = System.Windows.Media.Brushes.Black;
                תווית.Background = System.Windows.Media.Brushes.Transparent;
                תווית.FontWeight = System.Windows.FontWeights.Normal;
            }
        }
        public static void בדיקת_אותיות_חופפות_בחילופים(this TextBlock תיבת_סימון, string טקסט_מקורי, string טקסט_חילוף, מחלקות_בסיס.מחלקות_שמירה.צבע_יחודי<int> צבע)
        {
            // Unequal lengths or empty strings reset the box to plain black on transparent.
            if (!(טקסט_מקורי.Length == טקסט_חילוף.Length && טקסט_מקורי.Length != 0 && טקסט_חילוף.Length != 0))
            {
                תיבת_סימון.Foreground = System.Windows.Media.Brushes.Black;
                תיבת_סימון.Background = System.Windows.Media.Brushes.Transparent;
                תיבת_סימון.FontWeight = System.Windows.FontWeights.Normal;
                return;
            }


            // Checks only that each character of the original appears somewhere in the
            // replacement, not how often. "אאב" against "אבב" therefore passes and is highlighted.
            foreach (var letter in טקסט_מקורי)
            {
                if (!טקסט_חילוף.Contains(letter))
                {
                    תיבת_סימון.Foreground = System.Windows.Media.Brushes.Black;
                    תיבת_סימון.Background = System.Windows.Media.Brushes.Transparent;
                    תיבת_סימון.FontWeight = System.Windows.FontWeights.Normal;
                    return;
                }
            }
            תיבת_סימון.Foreground = צבע.צבע_גופן.DrawingColorToMediaBrush();
            תיבת_סימון.Background = צבע.צבע_רקע.DrawingColorToMediaBrush();
            תיבת_סימון.FontWeight = System.Windows.FontWeights.Bold;
        }
        public static void בדיקת_סימון_בחילופים(this TextBox תיבת_סימון, מחלקות_בסיס.מחלקות_שמירה.צבע_יחודי<string> צבע)
        {
            // Empty text leaves the current styling unchanged.
            if (string.IsNullOrEmpty(תיבת_סימון.Text)) return;// אין צורך - התיבה ריקה

            var סימון = תיבת_סימון.Text;
            // For a box whose Name contains "מילוי", the last character is dropped before the
            // lookup, so "אבג" is looked up as "אב".
            if (תיבת_סימון.Name.Contains("מילוי"))
                סימון = סימון.Remove(תיבת_סימון.Text.Length - 1);

            if (צבע.ערכים.Contains(סימון))
            {
                תיבת_סימון.Foreground = צבע.צבע_גופן.DrawingColorToMediaBrush();
                תיבת_סימון.Background = צבע.צבע_רקע.DrawingColorToMediaBrush();
                תיבת_סימון.FontWeight = System.Windows.FontWeights.Bold;
            }
            else
            {
                תיבת_סימון.Foreground = System.Windows.Media.Brushes.Black;
                // The reset background here is AliceBlue, unlike the TextBlock helpers, which
                // reset to transparent.
                תיבת_סימון.Background = System.Windows.Media.Brushes.AliceBlue;
                תיבת_סימון.FontWeight = System.Windows.FontWeights.Normal;
            }
        }

        #endregion
        #region System.color_Windows.Media.color

        /// <param name="color">צבע שברצונך להשתמש בו</param>
        public static System.Windows.Media.SolidColorBrush DrawingColorToMediaBrush(this System.Drawing.Color color)
        {
            // Copies the alpha, red, green and blue channels one to one, so transparency is kept.
            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
        /// <summary>
        /// Converts a Media color to a Drawing color
        /// </summary>
        public static System.Drawing.Color MediaColorToDrawingColor(this System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        public static System.Drawing.Color SolidColorBrushToDrawingColor(this System.Windows.Media.SolidColorBrush brush)
        {
            return System.Drawing.Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
        }


        #endregion
        #region תוספות_לטקסטים

        public static string עברית_בלבד(this string טקסט)
        {
            StringBuilder מחרוזת = new StringBuilder();

            foreach (char תו in טקסט)
            {
                // Hebrew letters, as judged by זה_אות_עברית, are kept. A space, a hyphen and the
                // character with code 1470 each become a single space. Everything else, including
                // digits and punctuation, is dropped, so the result can hold runs of spaces.
                if (תוספות_לטקסטים.זה_אות_עברית(תו) || תו == ' ' || תו == '-' || תו == 1470)
                {
                    if ((תו == ' ' || תו == '-') || תו == 1470)
                    {
                        מחרוזת.Append(' ');
                        continue;
                    }

                    if (תוספות_לטקסטים.זה_אות_עברית(תו)) מחרוזת.Append(תו);
                }
            }
            return מחרוזת.ToString();
        }
        public static string ללא_רווח(this string טקסט)
        {
            StringBuilder תוצאה = new StringBuilder();

            // Removes only the plain space character. Tabs and line breaks are kept.
            for (int i = 0; i < טקסט.Length; i++)
                if (טקסט[i] == ' ')
                {
                }
                else תוצאה.Append(טקסט[i].ToString());

            return תוצאה.ToString();
        }
        public static string ללא_ירידת_שורה(this string טקסט)
        {
            StringBuilder תוצאה = new StringBuilder();

            // Removes \n, \t and \r. Plain spaces are kept.
            for (int i = 0; i < טקסט.Length; i++)
                if (טקסט[i] == '\n' || טקסט[i] == '\t' || טקסט[i] == '\r')
                {
                }
                else תוצאה.Append(טקסט[i].ToString());

            return תוצאה.ToString();
        }
        /// <param name="טקסט">טקסט עם כמה מילים</param>
        /// <returns>רשימה של כל מילה שהייתה בטקסט</returns>
        public static List<string> טקסט_לרשימת_מילים(this string טקסט)
        {
            // Empty pieces are dropped, so separators at either end or several in a row give no
            // empty words.
            return טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
        /// <param name="רשימה">רשימה של מילים</param>
        /// <returns>המילים בשורה אחת עם רווח בין מילה למילה</returns>
        public static string רשימת_מילים_לשורת_טקסט(this List<string> רשימה)
        {
            StringBuilder מחרוזת = new StringBuilder();

            for (int i = 0; i < רשימה.Count; i++)
            {
                // No space follows the last word, and an empty list gives an empty string.
                if(i == רשימה.Count - 1 )
                    מחרוזת.Append(רשימה[i]);
                else
                    מחרוזת.Append(רשימה[i] + " ");
            }
            return מחרוזת.ToString();
        }
        /// <param name="רשימה">רשימה של מילים</param>
        /// <returns>כל מילה בשורה נפרדת</returns>
        public static string רשימת_מילים_לשורות_טקסט(this List<string> רשימה)
        {
            StringBuilder מחרוזת = new StringBuilder();

            // AppendLine puts a line break after every item, the last one included.
            foreach (var item in רשימה)
                מחרוזת.AppendLine(item);

            return מחרוזת.ToString();
        }
        public static string רווח_בודד_בין_מילים(this string טקסט)
        {
            // Splitting and rejoining collapses each run of separators into one space and drops
            // separators at both ends, for whatever characters פיצול_טקסט holds.
            return טקסט_לרשימת_מילים(טקסט).רשימת_מילים_לשורת_טקסט();
        }
        public static string ללא_רווח_בסוף_שורה(this string טקסט)
        {
            try
            {
                StringBuilder תוצאה = new StringBuilder();

                // For each position, the whole rest of the text is scanned to see whether it is
                // spaces only. The work therefore grows with the square of the length.
                for (int i = 0; i < טקסט.Length; i++)
                {
                    bool רק_רווחים = false;

                    var שארית = טקסט.Substring(i, טקסט.Length - i);
                    // An empty remainder never occurs, because i is always less than the length.
                    for (int j = 0; j < שארית.Length; j++)
                    {
                        var תו = שארית[j];
                        if (תו.ToString() != " ")
                        {
                            רק_רווחים = false;
                            break;
                        }
                        else רק_רווחים = true;
                    }
                    // Only a character that starts an all-space tail is skipped. Spaces inside the
                    // text stay, because a later non-space character follows them. Spaces before a
                    // newline inside the text also stay, since the newline is not a space. For
                    // example "אב  " becomes "אב".
                    if (!רק_רווחים)
                        תוצאה.Append(טקסט[i]);
                }
                return תוצאה.ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן ללא רווח בסוף שורה");
                LoggerBL.Log.Fatal(ex);
                return טקסט;
            }
        }

        /// <param name="טקסט">'אחרי'. כמות מופעים</param>
        /// <param name="בדיקה_מדוייקת">מילים שאת כל אחת כוללת המילה'את ארור' לא כוללת גם את תc חיפוש גם מחרוזת המכילה</param>
        /// <returns>פעמים טקסט לחיפוש מופיע בטקסט</returns>
        public static int כמות_פעמים_מילה_בטקסט(this string טקסט, string טקסט_לחיפוש, bool בדיקה_מדוייקת)
        {
            try
            {
                // An empty search word gives 0 before any filtering, because splitting on an empty
                // separator is not a count.
                if (string.IsNullOrEmpty(טקסט_לחיפוש)) return 0;

                טקסט_לחיפוש = עברית_בלבד(טקסט_לחיפוש);
                // A word with no Hebrew letters is empty here, and Split would then count words.
                if (string.IsNullOrEmpty(טקסט_לחיפוש)) return 0;
                // In exact mode the word must have a space or an end of the text on both sides.
                // The spaces are only looked at, so one space between two occurrences serves both.
                if (בדיקה_מדוייקת)
                    return Regex.Matches(עברית_בלבד(טקסט), $"(?<=^| ){Regex.Escape(טקסט_לחיפוש)}(?= |$)").Count;

                // Splitting on the word counts non-overlapping occurrences, including those inside
                // longer words. For example, in "שלום שלומי" a search for "שלום" splits into "", "
                // " and "י", which gives 2. The exact mode above gives 1 for the same text.
                string[] חלקים = עברית_בלבד(טקסט).Split(new string[] { טקסט_לחיפוש }, StringSplitOptions.None);
                return חלקים.Length - 1;
            }
            catch (Exception ex)
            {
                // Any exception here is logged and reported as zero occurrences.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן כמות פעמים מילה בטקסט");
                LoggerBL.Log.Fatal(ex);
                return 0;
            }
        }

        #endregion
        #region Int
        /// <summary>
        /// Collects digits from least to most significant, so 1234 gives [4, 3, 2, 1].
        /// </summary>
        public static List<int> מספר_לספרות(this int מספר)
        {
            List<int> ספרות_המספר = new List<int>();

            // do-while guarantees one pass, so 0 gives [0] rather than an empty list.
            do
            {
                // C# remainder keeps the sign of the dividend, so -12 gives [-2, -1].
                int ספרה = מספר % 10;
                ספרות_המספר.Add(ספרה);
                מספר = מספר / 10;
            } while (מספר != 0);

            return ספרות_המספר;
        }

        #endregion



    }
}
