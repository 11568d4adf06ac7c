// ReSharper disable ReturnTypeCanBeEnumerable.Local
// ReSharper disable InconsistentNaming
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using static חישוב_תורני.תוספות_למחלקות.הרחבות;

namespace חישוב_תורני.פקדים.חיפוש_ממצאים;

/// <summary>
/// Interaction logic for טבלת_דילוג.xaml
/// </summary>
public partial class טבלת_דילוג
{
    private string ממצא;
    private סוג_תוצאה_חיפוש_ממצאים סוג_תוצאה;
    private int מספר_דילוג;
    private string מילת_חיפוש;

    public טבלת_דילוג()
    {
        InitializeComponent();
    }

    public void שינוי_טבלת_דילוג(string ממצא_, סוג_תוצאה_חיפוש_ממצאים סוג_תוצאה_)
    {
        // Clearing comes first because each layout writes only the cells it reaches, so letters
        // and yellow backgrounds from the previous result would otherwise stay visible.
        איפוס();

        // The stored text is the input after עברית_בלבד, and every layout method reads it from
        // this field. This overload leaves מספר_דילוג and מילת_חיפוש as they were.
        ממצא = ממצא_.עברית_בלבד();
        סוג_תוצאה = סוג_תוצאה_;

        הצבה();
    }

    /// <summary>
    /// This overload also stores the skip count, which only the דילוג layout reads. The fields keep
    /// their values until this overload is called again.
    /// </summary>
    public void שינוי_טבלת_דילוג(string ממצא_, סוג_תוצאה_חיפוש_ממצאים סוג_תוצאה_, int מספר_דילוג_,
        string מילת_חיפוש_)
    {
        איפוס();

        ממצא = ממצא_.עברית_בלבד();
        סוג_תוצאה = סוג_תוצאה_;
        מספר_דילוג = מספר_דילוג_;
        מילת_חיפוש = מילת_חיפוש_;

        הצבה();
    }

    /// <summary>
    /// The בפועל kinds reuse the same layouts as their plain counterparts. A kind with no case here
    /// leaves the grid cleared and empty.
    /// </summary>
    private void הצבה()
    {
        switch (סוג_תוצאה)
        {
            case סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות:
                ראשי_תיבות();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.סופי_תיבות:
                סופי_תיבות();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.רת_סת:
                רת_סת();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שניה:
                אות_שניה();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שניה_הפוך:
                אות_שניה_הפוך();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שלישית:
                אות_שלישית();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_הפוך:
                אות_שלישית_הפוך();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל:
                אות_שלישית();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל_הפוך:
                אות_שלישית_הפוך();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_רביעית:
                אות_רביעית();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_הפוך:
                אות_רביעית_הפוך();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל:
                אות_רביעית();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל_הפוך:
                אות_רביעית_הפוך();
                break;
            case סוג_תוצאה_חיפוש_ממצאים.דילוג:
                דילוג();
                break;
        }
    }

    /// <summary>
    /// Resets text and background on every TextBlock child of tlp. The fields keep their values.
    /// </summary>
    private void איפוס()
    {
        foreach (var child in tlp.Children)
        {
            if (child is TextBlock)
            {
                (child as TextBlock).Text = "";
                (child as TextBlock).Background = Brushes.Transparent;
            }
        }
    }

    private void ראשי_תיבות()
    {
        // Each word of the text gets its own row, starting at row 1.
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 0;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה++;
                foreach (var child in tlp.Children)
                {
                    // Cells are found by name, so row 2 column 3 is "lbl2_3". A letter whose
                    // position has no cell with that name is not shown.
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Only column 1 turns yellow, so each word's first letter is highlighted.
                        if (עמודה == 1) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            // The column restarts for every word, so each row begins at column 1.
            עמודה = 0;
        }
    }

    private void סופי_תיבות()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        // Each word is reversed and the column is decremented before use, so the word ends in
        // column 11. For "abc", c goes to 11, b to 10 and a to 9.
        var עמודה = 12;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה.טקסט_הפוך();
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה--;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 11 holds the word's last letter, which is highlighted.
                        if (עמודה == 11) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 12;
        }
    }

    /// <summary>
    /// Two passes lay out every word twice, both anchored on column 6. Odd rows hold the word
    /// running upward from column 6. The even row just below holds it reversed, running downward.
    /// For "abc", row 1 gets a@6, b@7, c@8 and row 2 gets c@6, b@5, a@4.
    /// </summary>
    private void רת_סת()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 1;
        var עמודה = 6;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                foreach (var child in tlp.Children)
                {
                    // Once the column leaves 0..11, the letter is skipped. The column no longer
                    // changes, so the rest of the word is dropped too. An odd row therefore fits 6
                    // letters (6..11) and an even row fits 7 (6..0).
                    if (עמודה < 0 || 11 < עמודה) break;
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 6 is the anchor. It holds the first letter on odd rows and the
                        // last letter on even rows.
                        if (עמודה == 6) (child as TextBlock).Background = Brushes.Yellow;
                        // The direction comes from the row's parity: odd rows step right in column
                        // number, even rows step left.
                        if (שורה % 2 == 0)
                            עמודה--;
                        else
                            עמודה++;
                        // Stopping at the first match moves on to the next letter at once. This
                        // keeps the adjusted column from matching another cell in the same scan.
                        break;
                    }
                }
            }

            // Rows advance by two, which leaves the even row in between for the reversed copy.
            שורה += 2;
            עמודה = 6;
        }

        // The second pass starts on row 2, so each reversed word sits right under its forward
        // copy.
        שורה = 2;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה.טקסט_הפוך();
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                foreach (var child in tlp.Children)
                {
                    if (עמודה < 0 || 11 < עמודה) break;
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        if (עמודה == 6) (child as TextBlock).Background = Brushes.Yellow;
                        if (שורה % 2 == 0)
                            עמודה--;
                        else
                            עמודה++;
                        break;
                    }
                }
            }

            שורה += 2;
            עמודה = 6;
        }
    }

    private void אות_שניה()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 0;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // A one-letter word gets a leading space, so its letter lands in column 2. For "a",
            // the space goes to column 1 and a to column 2.
            if (מילה.Length < 2) טקסט = " " + טקסט;
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה++;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 2 is highlighted, marking the second letter of each word.
                        if (עמודה == 2) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 0;
        }
    }

    private void אות_שניה_הפוך()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 12;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // A one-letter word gets a trailing space before reversing, so its letter still
            // reaches column 10. "a" becomes " a" after reversal: space@11, a@10.
            if (מילה.Length < 2) טקסט += " ";
            טקסט = טקסט.טקסט_הפוך();
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה--;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 10 holds the second letter from the end. For "abc", c@11, b@10
                        // (highlighted), a@9.
                        if (עמודה == 10) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 12;
        }
    }

    private void אות_שלישית()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 0;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // Only one space is added, so a two-letter word reaches column 3: "ab" gives a@2, b@3.
            // A one-letter word stops at column 2, and no highlighted letter appears for it.
            if (מילה.Length < 3) טקסט = " " + טקסט;
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה++;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 3 is highlighted, marking the third letter.
                        if (עמודה == 3) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 0;
        }
    }

    private void אות_שלישית_הפוך()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 12;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // A trailing space before reversal shifts short words one column left. "ab" becomes "
            // ba": space@11, b@10, a@9 (highlighted).
            if (מילה.Length < 3) טקסט += " ";
            טקסט = טקסט.טקסט_הפוך();
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה--;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 9 holds the third letter from the end.
                        if (עמודה == 9) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 12;
        }
    }

    private void אות_רביעית()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 0;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // Up to two leading spaces are added. "abc" becomes " abc", so c@4 is highlighted.
            // "ab" becomes "  ab", so b@4 is highlighted. A single letter lands at column 3.
            if (מילה.Length < 3) טקסט = " " + טקסט;
            if (מילה.Length < 4) טקסט = " " + טקסט;
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה++;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 4 is highlighted, marking the fourth letter.
                        if (עמודה == 4) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 0;
        }
    }

    private void אות_רביעית_הפוך()
    {
        List<string> רשימת_טקסטים_מופרדת_לרווחים = ממצא.טקסט_לרשימת_מילים();
        var שורה = 0;
        var עמודה = 12;
        foreach (var מילה in רשימת_טקסטים_מופרדת_לרווחים)
        {
            var טקסט = מילה;
            // Trailing spaces are added before reversal. "abc" becomes " cba": space@11, c@10,
            // b@9, a@8 (highlighted).
            if (מילה.Length < 3) טקסט += " ";
            if (מילה.Length < 4) טקסט += " ";
            טקסט = טקסט.טקסט_הפוך();
            שורה++;
            for (var ג = 0; ג < טקסט.Length; ג++)
            {
                var אות = טקסט[ג];
                עמודה--;
                foreach (var child in tlp.Children)
                {
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                    {
                        (child as TextBlock).Text = אות.ToString();
                        // Column 8 holds the fourth letter from the end.
                        if (עמודה == 8) (child as TextBlock).Background = Brushes.Yellow;
                    }
                }
            }

            עמודה = 12;
        }
    }

    /// <summary>
    /// Spaces are removed, then rows are filled with exactly the skip-number cells each. With skip
    /// 7 and 20 letters, rows 1 and 2 hold 7 letters each and row 3 holds 6, so each column shows
    /// letters 7 apart. A skip wider than the grid passes over the letters with no cell, so each
    /// row still starts a skip further on. Nothing is highlighted.
    /// </summary>
    private void דילוג()
    {
        // This overwrites the stored text with its spaceless form. That form stays in the field
        // until the next call.
        ממצא = ממצא.ללא_רווח();
        var שורה = 0;
        var עמודה = 0;
        var אות_ = 0;
        // One row is attempted per letter. Once every letter is placed, the remaining rows are
        // left blank or have no matching cells. With a skip of 0 the inner loop never runs and the
        // grid stays empty.
        for (var ב = 0; ב < ממצא.Length; ב++)
        {
            שורה++;
            for (var ג = 0; ג < מספר_דילוג; ג++)
            {
                עמודה++;
                foreach (var child in tlp.Children)
                    if ((child as TextBlock).Name == "lbl" + שורה + "_" + עמודה)
                        if (אות_ < ממצא.Length)
                            (child as TextBlock).Text = ממצא[אות_].ToString();
                // The letter index advances for every cell position, whether or not a TextBlock
                // matched. Row n therefore always starts at letter (n-1) times the skip.
                אות_++;
            }

            // The column resets per row, so every row starts again at column 1.
            עמודה = 0;
        }
    }
}
