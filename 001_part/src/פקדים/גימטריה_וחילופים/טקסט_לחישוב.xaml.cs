/*
 * Turns the text typed into a WPF panel of text boxes into one calculation text, marks it as a
 * palindrome or not, shows which letters it lacks and announces it through the שינוי_טקסט event.
 * Edits, clicks, count changes and combo changes all pass through txt_TextChanged. That handler
 * builds the text, repeating txt1 or txt2 by their counts, picks the matching radio button and
 * calls שינוי_טקסט_כללי. That method records the current box and raw text, then calls התחלת_חישוב,
 * which sets סוג_חישוב, converts digits, applies the mode chosen in coxהחלפת_טקסט, updates the
 * letter labels and raises the event. אתחול must run first, since both the combo handler and
 * התחלת_חישוב return while מחלקת_בסיס is null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LoggerBL;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.פקדים.כללי;
using חישוב_חילופים = חישוב_תורני.חישוב.חישוב_חילופים;
using קבועים = חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for טקסט_לחישוב.xaml
    /// </summary>
    public partial class טקסט_לחישוב : UserControl
    {
        /// <summary>
        /// The box processed most recently; it is null until some box has gone through
        /// שינוי_טקסט_כללי. קביעת_סוג_חישוב reads its Name, and the combo handler recomputes from
        /// it.
        /// </summary>
        private TextBox תיבת_טקסט_נוכחית;
        /// <summary>
        /// Gives access to the saved-settings file, which supplies the starting tab index and the
        /// digit settings used in התחלת_חישוב.
        /// </summary>
        public בסיס מחלקת_בסיס { get; set; }

        /// <summary>
        /// The box's Text as typed, without the repetition that txt1 and txt2 get.
        /// </summary>
        public string טקסט_לחישוב_מקורי { get; private set; }

        /// <summary>
        /// Set to the pre-substitution text in שינוי_טקסט_כללי and overwritten with the substituted
        /// text in התחלת_חישוב. If that method returns early, the unsubstituted value remains.
        /// </summary>
        public string טקסט_חישוב { get; private set; }

        /// <summary>
        /// A label such as "טקסט כללי", "השוואה גדולה" or "השוואה 3", built from the current box's
        /// name and sent with the event.
        /// </summary>
        public string סוג_חישוב { get; private set; }

        /// <summary>
        /// אירוע נורה כאשר יש שינוי בטקסט
        /// </summary>
        public event EventHandler שינוי_טקסט;

        public טקסט_לחישוב()
        {
            InitializeComponent();

            // The three fixed modes come first, so Items[0] is "רגיל" and the control starts in
            // plain mode. Any other entry is treated by התחלת_חישוב as a substitution name.
            List<string> סוגי_החלפה = new List<string> { "רגיל", "משולש מילה", "משולש מילה הפוך" };
            סוגי_החלפה.AddRange(תוספות_למחלקות.רשימות.רשימת_חילופים());

            coxהחלפת_טקסט.ItemsSource = סוגי_החלפה;
            coxהחלפת_טקסט.Text = coxהחלפת_טקסט.Items[0].ToString();

            numהשוואה1.ValueChanged += numהשוואה1_ValueChanged;
            numהשוואה2.ValueChanged += numהשוואה2_ValueChanged;
        }

        /// <summary>
        /// אתחול של קובץ שמירה בלבד
        /// </summary>
        /// <param name="מחלקת_בסיס_"></param>
        public void אתחול(בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;
            // Restores the tab that was open last time, using the index kept in the saved
            // settings.
            tabטקסט_לחישוב.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.טקסט_לחישוב;
        }

        private void שינוי_טקסט_כללי(TextBox תיבת_טקסט, RadioButton לחצן_רדיו, string טקסט)
        {
            try
            {
                // Without a radio button for the box, the text is ignored, and neither the current
                // box nor טקסט_חישוב changes.
                if (לחצן_רדיו == null) return;

                // Checking the box's radio button marks which input is now driving the
                // calculation.
                if (לחצן_רדיו.IsChecked == false) לחצן_רדיו.IsChecked = true;

                תיבת_טקסט_נוכחית = תיבת_טקסט;
                טקסט_חישוב = טקסט;

                bool זה_פלינדרום = true;
                for (int i = 0; i < טקסט_חישוב.Length; i++)
                {
                    // Compares each character with its mirror across the whole length. For "אבא",
                    // index 0 matches index 2 and index 1 matches itself.
                    if (טקסט_חישוב[i] != טקסט_חישוב[טקסט_חישוב.Length - i - 1])
                    {
                        זה_פלינדרום = false;
                        break;
                    }
                }

                // An empty or one-character text passes the loop with זה_פלינדרום still true. The length
                // check keeps those from being labelled a palindrome, while "אבא" is labelled one.
                grpטקסט.Header = זה_פלינדרום && טקסט_חישוב.Length > 1 ? "טקסט (פלינדרום)" : "טקסט";

                טקסט_לחישוב_מקורי = תיבת_טקסט.Text;

                // Gets the possibly repeated text, not the raw Text stored just above.
                התחלת_חישוב(טקסט);
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן שינוי טקסט כללי");
                Log.Fatal(ex);
            }
        }

        private void התחלת_חישוב(string טקסט)
        {
            try
            {
                // Runs before the null checks, so סוג_חישוב is updated even when the calculation
                // itself returns early.
                קביעת_סוג_חישוב();

                if (coxהחלפת_טקסט == null || txtחילוף == null || cbxחילוף == null || מחלקת_בסיס == null) return;

                // Digits are converted using the saved digit settings; in mode "רגיל" this is the
                // final result.
                string חילוף = טקסט.טקסט_עם_מספרים_לעברית(מחלקת_בסיס.קובץ_שמירה.הגדרות_ספרות);

                if (coxהחלפת_טקסט.Text != "רגיל" && coxהחלפת_טקסט.Text != "משולש מילה" && coxהחלפת_טקסט.Text != "משולש מילה הפוך")
                    חילוף = חישוב_חילופים.חישוב_חילוף_בודד(טקסט_לקבוע.טקסט_לסוג_חילוף(coxהחלפת_טקסט.Text), טקסט);

                if (coxהחלפת_טקסט.Text == "משולש מילה" || coxהחלפת_טקסט.Text == "משולש מילה הפוך")
                    חילוף = חישוב_חילופים.משולש_מילה(טקסט, coxהחלפת_טקסט.Text.Contains("הפוך"));


                טקסט_חישוב = חילוף;

                // The result is copied into txtחילוף only while cbxחילוף is checked.
                if (cbxחילוף.IsChecked == true) txtחילוף.Text = טקסט_חישוב;

                אותיות_נמצאות(טקסט_חישוב);

                if (שינוי_טקסט != null)
                {
                    string[] args = new string[] { טקסט_חישוב, סוג_חישוב };
                    // Subscribers receive the text and the type as the sender, a two-element
                    // string array, and not through EventArgs.
                    שינוי_טקסט(args, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן התחלת חישוב");
                Log.Fatal(ex);
            }
        }

        private void קביעת_סוג_חישוב()
        {
            try
            {
                // Throws while no box has been processed yet; the catch logs it and leaves
                // סוג_חישוב unchanged.
                string שם = תיבת_טקסט_נוכחית.Name;

                switch (שם)
                {
                    case "txtטקסט_כללי":
                        {
                            סוג_חישוב = "טקסט כללי";
                            break;
                        }
                    case "txt10":
                        {
                            סוג_חישוב = "השוואה גדולה";
                            break;
                        }
                    default:
                        {
                            // Uses the fourth character of the name, so "txt3" gives "השוואה 3".
                            סוג_חישוב = string.Format("השוואה {0}", שם[3]);
                            break;
                        }
                }

                // Only the general box records the substitution mode in its type, for example
                // "טקסט כללי, משולש מילה".
                if (coxהחלפת_טקסט.Text != "רגיל" && שם == "txtטקסט_כללי")
                    סוג_חישוב += ", " + coxהחלפת_טקסט.Text;
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן קביעת סוג חישוב");
                Log.Fatal(ex);
            }
        }

        private void אותיות_נמצאות(string text)
        {
            try
            {
                var אותיות_שנמצאות = text.אותיות_שנמצאות();
                // A label is hidden when its letter occurs in the text, so the labels left visible
                // show the missing letters.
                lblא.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.א) ? Visibility.Collapsed : Visibility.Visible;
                lblב.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ב) ? Visibility.Collapsed : Visibility.Visible;
                lblג.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ג) ? Visibility.Collapsed : Visibility.Visible;
                lblד.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ד) ? Visibility.Collapsed : Visibility.Visible;
                lblה.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ה) ? Visibility.Collapsed : Visibility.Visible;
                lblו.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ו) ? Visibility.Collapsed : Visibility.Visible;
                lblז.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ז) ? Visibility.Collapsed : Visibility.Visible;
                lblח.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ח) ? Visibility.Collapsed : Visibility.Visible;
                lblט.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ט) ? Visibility.Collapsed : Visibility.Visible;
                lblי.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.י) ? Visibility.Collapsed : Visibility.Visible;
                lblכ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.כ) ? Visibility.Collapsed : Visibility.Visible;
                lblל.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ל) ? Visibility.Collapsed : Visibility.Visible;
                lblמ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.מ) ? Visibility.Collapsed : Visibility.Visible;
                lblנ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.נ) ? Visibility.Collapsed : Visibility.Visible;
                lblס.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ס) ? Visibility.Collapsed : Visibility.Visible;
                lblע.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ע) ? Visibility.Collapsed : Visibility.Visible;
                lblפ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.פ) ? Visibility.Collapsed : Visibility.Visible;
                lblצ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.צ) ? Visibility.Collapsed : Visibility.Visible;
                lblק.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ק) ? Visibility.Collapsed : Visibility.Visible;
                lblר.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ר) ? Visibility.Collapsed : Visibility.Visible;
                lblש.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ש) ? Visibility.Collapsed : Visibility.Visible;
                lblת.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ת) ? Visibility.Collapsed : Visibility.Visible;
                lblך.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ך) ? Visibility.Collapsed : Visibility.Visible;
                lblם.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ם) ? Visibility.Collapsed : Visibility.Visible;
                lblן.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ן) ? Visibility.Collapsed : Visibility.Visible;
                lblף.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ף) ? Visibility.Collapsed : Visibility.Visible;
                lblץ.Visibility = אותיות_שנמצאות.Contains(קבועים.אותיות.ץ) ? Visibility.Collapsed : Visibility.Visible;

                // 27 equals the number of letter labels above, 22 letters and 5 final forms. The
                // summary label shows only when the returned collection has exactly 27 entries.
                if (אותיות_שנמצאות.Count == 27) lblכל_האותיות_נמצאות.Visibility = Visibility.Visible;
                else lblכל_האותיות_נמצאות.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן אותיות נמצאות");
                Log.Fatal(ex);
            }
        }

        private void btnAא_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Searches the whole visual tree of the control, so nested boxes in every tab are
                // included.
                IEnumerable<TextBox> תיבות_טקסט = this.FindVisualChildren<TextBox>();

                foreach (TextBox txt in תיבות_טקסט)
                {
                    Log.Debug("החלפת טקסט מאנגלית לעברית. טקסט {0}", txt.Text);

                    // Assigning Text raises each box's TextChanged event, once per box whose text
                    // actually changes.
                    txt.Text = txt.Text.אנגלית_לעברית();
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן החלפת טקסט מאנגלית לעברית");
                Log.Fatal(ex);
            }
        }

        private void מחק_הכל_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Log.Debug("מחיקת כל תיבות הטקסט בטקסט לחישוב");

                IEnumerable<TextBox> תיבות_טקסט = this.FindVisualChildren<TextBox>();

                // The counts are read first and written back after clearing, so the loop over
                // every TextBox in the tree leaves them at their earlier values.
                int השוואה1 = numהשוואה1.NumValue;
                int השוואה2 = numהשוואה2.NumValue;

                foreach (TextBox txt in תיבות_טקסט)
                    txt.Text = "";

                numהשוואה1.NumValue = השוואה1;
                numהשוואה2.NumValue = השוואה2;

                // Returns the selection to the general text after everything is cleared.
                rbtn_כללי.IsChecked = true;
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן מחיקת כל תיבות הטקסט בטקסט לחישוב");
                Log.Fatal(ex);
            }
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;

                // Callers pass תיבת_טקסט_נוכחית, which may still be null, and a null sender casts
                // to null, so this returns before any work.
                if (txt == null) return;

                // Looks up "rbtn" plus the fourth name character, for example "txt2" gives
                // "rbtn2". The general box and txt10 would resolve wrongly this way, so they are
                // set explicitly below.
                RadioButton rdo = this.FindChild<RadioButton>("rbtn" + txt.Name[3].ToString());

                string טקסט = "";

                if (txt.Name == "txt1" || txt.Name == "txt2")
                {
                    int מספר_חזרות = txt.Name == "txt1" ? numהשוואה1.NumValue : numהשוואה2.NumValue;

                    for (int i = 0; i < מספר_חזרות; i++)
                        טקסט += txt.Text + " ";
                }

                // A count of 0 leaves טקסט empty, so the raw text is used as if the count were 1. An
                // empty box with a count of 2 gives "  ", which is not empty, so the spaces are
                // kept.
                if (string.IsNullOrEmpty(טקסט)) טקסט = txt.Text;

                if (txt.Name == "txtטקסט_כללי") rdo = this.rbtn_כללי;
                if (txt.Name == "txt10") rdo = this.rbtn10;

                שינוי_טקסט_כללי(txt, rdo, טקסט);
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן טקסט לחישוב txt_TextChanged");
                Log.Fatal(ex);
            }
        }

        private void txt_Click(object sender, MouseButtonEventArgs e)
        {
            // A click reruns the text handler, so clicking a box makes it current and raises the
            // event again without an edit.
            txt_TextChanged(sender, null);
        }

        private void coxהחלפת_טקסט_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Selection changes that happen before אתחול, such as setting the first item in
                // the constructor, are ignored.
                if(מחלקת_בסיס == null) return;

                // The new item is copied into Text first, because התחלת_חישוב and קביעת_סוג_חישוב
                // read the mode from Text. An empty AddedItems throws here and is logged.
                coxהחלפת_טקסט.Text = e.AddedItems[0].ToString();
                Log.Debug("החלפת טקסט לחישוב {0}", coxהחלפת_טקסט.Text);

                // Recomputes the last box with the new mode. The e argument is passed as null and
                // is not read.
                txt_TextChanged(תיבת_טקסט_נוכחית, null);
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן החלפת טקסט לחישוב");
                Log.Fatal(ex);
            }
        }

        private void numהשוואה1_ValueChanged(object sender, EventArgs e)
        {
            // A count change recomputes only when txt1 has text, and that recompute also makes
            // txt1 current and checks its radio button.
            if (!string.IsNullOrEmpty(txt1.Text))
            {
                txt_TextChanged(txt1, null);
                Log.Debug("השווה 1 פי {0}", numהשוואה1.NumValue);
            }
        }

        private void numהשוואה2_ValueChanged(object sender, EventArgs e)
        {
            // Same as the first counter, but for txt2 and numהשוואה2.
            if (!string.IsNullOrEmpty(txt2.Text))
            {
                txt_TextChanged(txt2, null);
                Log.Debug("השווה 2 פי {0}", numהשוואה2.NumValue);
            }
        }
    }
}
