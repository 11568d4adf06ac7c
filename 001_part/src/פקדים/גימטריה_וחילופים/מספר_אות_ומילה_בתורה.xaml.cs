/*
 * Lets the user pick a letter position or a word position across the exact verse list, then shows
 * that letter or word with its verse and highlights it. אתחול must run once after construction to
 * attach the two ValueChanged handlers and set the input ranges. Each handler wraps an
 * out-of-range value to the other end, then runs its search. הכנס_מספר pushes one number into both
 * inputs when the sync box is checked. Both searches walk רשימה_של_פסוקי_התורה_מדוייק.רשימה from
 * the first verse, counting until the running count equals the requested number.
 */
using חישוב_תורני.טקסטים.טקסט_מדוייק;
using חישוב_תורני.תוספות_למחלקות;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for מספר_אות_ומילה_בתורה.xaml
    /// </summary>
    public partial class מספר_אות_ומילה_בתורה : UserControl
    {
        /// <summary>
        /// These are the upper bounds for the two inputs, and the handlers also use them for
        /// wrap-around.
        /// </summary>
        private const int מספר_אותיות_בתורה = 304805;
        private const int מספר_מילים_בתורה = 79977;
        /// <summary>
        /// Holds the latest value read from whichever input changed last.
        /// </summary>
        private int מספר_רגיל = 1;

        private string טקסט_אות;
        private string טקסט_מילה;

        public מספר_אות_ומילה_בתורה()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this runs, neither input triggers a search. A failure is logged as fatal and
        /// swallowed, which can leave the control without handlers or bounds.
        /// </summary>
        public void אתחול()
        {
            try
            {
                numמספר_אות.ValueChanged += numמספר_אות_ValueChanged;
                numמספר_אות.Minimum = 1;
                numמספר_אות.Maximum = מספר_אותיות_בתורה;

                numמילה.ValueChanged += numמילה_ValueChanged;
                numמילה.Minimum = 1;
                numמילה.Maximum = מספר_מילים_בתורה;

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול מספר אות ומילה בתורה");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Does nothing unless the sync box is checked. A number is applied only to the inputs
        /// whose count it does not exceed: 100000 sets the letter input but not the word input.
        /// </summary>
        public void הכנס_מספר(int מספר)
        {
            if (cbxסנכרון.IsChecked == true)
            {
                if (מספר_אותיות_בתורה >= מספר)
                    numמספר_אות.NumValue = מספר;
                if (מספר_מילים_בתורה >= מספר)
                    numמילה.NumValue = מספר;
            }
        }

        private void numמספר_אות_ValueChanged(object sender, EventArgs e)
        {
            מספר_רגיל = numמספר_אות.NumValue;
            // Wraps past either end: one above the letter count goes back to 1, and 0 goes to the
            // last letter.
            if (מספר_רגיל == מספר_אותיות_בתורה + 1)
            {
                מספר_רגיל = 1;
                numמספר_אות.NumValue = 1;
            }
            if (מספר_רגיל == 0)
            {
                מספר_רגיל = מספר_אותיות_בתורה;
                numמספר_אות.NumValue = מספר_אותיות_בתורה;
            }

            חיפוש_אות();
        }

        private void חיפוש_אות()
        {
            try
            {
                int מספר = numמספר_אות.NumValue;
                // Position 0 means no letter, so nothing is shown.
                if (מספר == 0) return;

                List<string> פסוקים = רשימה_של_פסוקי_התורה_מדוייק.רשימה;
                int מספר_של_אות = 0;
                for (int i = 0; i < פסוקים.Count; i++)
                {
                    // Stops once the verse index passes the requested number, which bounds the
                    // scan as long as every earlier verse holds at least one letter.
                    if (i > מספר)
                        break;
                    for (int j = 0; j < פסוקים[i].Length; j++)
                    {
                        // Spaces are skipped in the count, but j stays the offset within the whole
                        // verse string, so it can be used directly for highlighting.
                        if (פסוקים[i][j] == ' ') continue;

                        מספר_של_אות++;
                        if (מספר_של_אות == מספר)
                        {
                            lblאות.Text = טקסט_אות + פסוקים[i][j].ToString();
                            FlowDocument מסמך = new FlowDocument();

                            Paragraph פסקה = new Paragraph();
                            פסקה.Inlines.Add(new Run(פסוקים[i]));
                            מסמך.Blocks.Add(פסקה);
                            txtפסוק_אות.Document = מסמך;
                            הרחבות.סימון_טקסט(txtפסוק_אות, j, 1);
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חיפוש אות");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void numמילה_ValueChanged(object sender, EventArgs e)
        {
            מספר_רגיל = numמילה.NumValue;
            // Same wrap-around as the letter input, using the word count.
            if (מספר_רגיל == מספר_מילים_בתורה + 1)
            {
                מספר_רגיל = 1;
                numמילה.NumValue = 1;
            }
            if (מספר_רגיל == 0)
            {
                מספר_רגיל = מספר_מילים_בתורה;
                numמילה.NumValue = מספר_מילים_בתורה;
            }

            חיפוש_מילה();
        }

        private void חיפוש_מילה()
        {
            try
            {
                int מספר = numמילה.NumValue;
                if (מספר == 0) return;

                List<string> פסוקים = רשימה_של_פסוקי_התורה_מדוייק.רשימה;
                int מספר_של_מילה = 0;
                for (int k = 0; k < פסוקים.Count; k++)
                {
                    if (k > מספר)
                        break;

                    // Empty entries are dropped, so runs of separators do not produce extra words.
                    string[] מילות_פסוק = פסוקים[k].Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                    int מיקום_של_תחילת_מילה = 0;
                    for (int i = 0; i < מילות_פסוק.Length; i++)
                    {
                        מספר_של_מילה += 1;
                        // The running offset assumes exactly one separator after each word. For
                        // the verse "אב גד הו" and word 2, the offset is 3 after the first word
                        // and 6 after the second; subtracting 3 on the match gives 3, the start of
                        // "גד".
                        מיקום_של_תחילת_מילה += מילות_פסוק[i].Length + 1;
                        if (מספר_של_מילה == מספר)
                        {
                            מיקום_של_תחילת_מילה -= מילות_פסוק[i].Length + 1;
                            lblמילה.Text = טקסט_מילה + מילות_פסוק[i];
                            FlowDocument מסמך = new FlowDocument();

                            Paragraph פסקה = new Paragraph();
                            פסקה.Inlines.Add(new Run(פסוקים[k]));
                            מסמך.Blocks.Add(פסקה);
                            txtפסוק_מילה.Document = מסמך;

                            // Highlights the word's length from its computed start in the verse
                            // just loaded.
                            הרחבות.סימון_טקסט(txtפסוק_מילה, מיקום_של_תחילת_מילה, מילות_פסוק[i].Length);
                            return;
                        }

                    }
                }



            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the previous label and verse stay on
                // screen.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חיפוש מילה");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
