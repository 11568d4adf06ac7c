/*
 * Counts how often each of fifteen search words occurs in a pasted text and shows each count in
 * the label beside its box. The text is stored through the טקסט property, and each search word
 * goes through the same עברית_בלבד call before it is compared. A count is computed either for all
 * boxes when the button is pressed, or for a single box as it is edited when the live recount
 * check box is on. The מחשב_הכל flag lets the button's pass count even while live recount is off.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.תוספות_למחלקות;
using Microsoft.Win32;

namespace חישוב_תורני.פקדים.סטטיסטיקות
{
    /// <summary>
    /// Interaction logic for כמות_מילה_בטקסט.xaml
    /// </summary>
    public partial class כמות_מילה_בטקסט
    {
        /// <summary>
        /// Stays null until the property is first set, so a check for an empty value has to treat
        /// null and "" alike.
        /// </summary>
        private string טקסט_;
        public string טקסט
        {
            get { return טקסט_; }
            // Null or empty input is stored as "", and any other value is passed through
            // עברית_בלבד, the same call בדיקה applies to each search word, so both sides are
            // compared in the same form.
            set { if (string.IsNullOrEmpty(value))טקסט_ = ""; else טקסט_ = value.עברית_בלבד(); }
        }

        /// <summary>
        /// True only while btnחשב_Click fills the fifteen labels, so that בדיקה counts even when
        /// live recount is off.
        /// </summary>
        private bool מחשב_הכל;

        public כמות_מילה_בטקסט()
        {
            InitializeComponent();
            מחשב_הכל = false;
        }

        /// <summary>
        /// With no text it shows an error and changes no label. The flag is cleared after the
        /// fifteen calls, and this is reached because בדיקה catches its own exceptions.
        /// </summary>
        private void btnחשב_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(טקסט))
            {
                MessageBox.Show("אנא הדבק טקסט לחישוב", "חסר טקסט", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            מחשב_הכל = true;
            lblNumבדיקה1.Text = בדיקה(txtבדיקה1.Text).ToString();
            lblNumבדיקה2.Text = בדיקה(txtבדיקה2.Text).ToString();
            lblNumבדיקה3.Text = בדיקה(txtבדיקה3.Text).ToString();
            lblNumבדיקה4.Text = בדיקה(txtבדיקה4.Text).ToString();
            lblNumבדיקה5.Text = בדיקה(txtבדיקה5.Text).ToString();
            lblNumבדיקה6.Text = בדיקה(txtבדיקה6.Text).ToString();
            lblNumבדיקה7.Text = בדיקה(txtבדיקה7.Text).ToString();
            lblNumבדיקה8.Text = בדיקה(txtבדיקה8.Text).ToString();
            lblNumבדיקה9.Text = בדיקה(txtבדיקה9.Text).ToString();
            lblNumבדיקה10.Text = בדיקה(txtבדיקה10.Text).ToString();
            lblNumבדיקה11.Text = בדיקה(txtבדיקה11.Text).ToString();
            lblNumבדיקה12.Text = בדיקה(txtבדיקה12.Text).ToString();
            lblNumבדיקה13.Text = בדיקה(txtבדיקה13.Text).ToString();
            lblNumבדיקה14.Text = בדיקה(txtבדיקה14.Text).ToString();
            lblNumבדיקה15.Text = בדיקה(txtבדיקה15.Text).ToString();
            מחשב_הכל = false;
        }

        /// <summary>
        /// Returns how many times the word occurs in טקסט. Exact mode counts only whole words
        /// bounded by spaces or the ends of the text. The other mode counts every non-overlapping
        /// occurrence, including inside longer words. For the text "אב אב אבג" and the word "אב",
        /// exact mode gives 2, while Split gives the pieces "", " ", " " and "ג", which is 4 minus
        /// 1, or 3.
        /// </summary>
        private int בדיקה(string טקסט_לחיפוש)
        {
            try
            {
                int כמות;
                // An indeterminate check box has IsChecked null, which is not equal to false, so
                // counting goes on in that state.
                if (cbxבדיקה_בשינוי_טקסט.IsChecked == false && !מחשב_הכל) return 0;
                if (string.IsNullOrEmpty(טקסט_לחיפוש))return 0;

                טקסט_לחיפוש = טקסט_לחיפוש.עברית_בלבד();
                // A word with no Hebrew letters is empty here, and Split would then count words.
                if (string.IsNullOrEmpty(טקסט_לחיפוש)) return 0;
                // In exact mode the word must have a space or an end of the text on both sides.
                // The spaces are only looked at, so one space between two occurrences serves both.
                if (cbxבדיקה_מדוייקת.IsChecked == true)
                    כמות = Regex.Matches(טקסט, string.Format("(?<=^| ){0}(?= |$)", Regex.Escape(טקסט_לחיפוש))).Count;
                else
                    כמות = טקסט.Split(new[] { טקסט_לחיפוש }, StringSplitOptions.None).Length - 1;
                LoggerBL.Log.Debug("כמות מילה בטקסט. טקסט: {0}, כמות: {1}",טקסט_לחיפוש ,כמות);
                return כמות;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as a count of 0, so the label shows 0
                // rather than the error.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן בדיקת כמות מילה בטקסט");
                LoggerBL.Log.Fatal(e);
                return 0;
            }
        }

        /// <summary>
        /// Each box's handler recounts only its own label. When live recount is off, its label
        /// keeps its last value until the button is pressed.
        /// </summary>
        private void txtבדיקה1_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה1.Text = בדיקה(txtבדיקה1.Text).ToString();
        }

        private void txtבדיקה2_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה2.Text = בדיקה(txtבדיקה2.Text).ToString();
        }

        private void txt3בדיקה_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה3.Text = בדיקה(txtבדיקה3.Text).ToString();
        }

        private void txtבדיקה4_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה4.Text = בדיקה(txtבדיקה4.Text).ToString();
        }

        private void txtבדיקה5_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה5.Text = בדיקה(txtבדיקה5.Text).ToString();
        }

        private void txtבדיקה6_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה6.Text = בדיקה(txtבדיקה6.Text).ToString();
        }

        private void txt7בדיקה_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה7.Text = בדיקה(txtבדיקה7.Text).ToString();
        }

        private void txtבדיקה8_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה8.Text = בדיקה(txtבדיקה8.Text).ToString();
        }

        private void txtבדיקה9_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה9.Text = בדיקה(txtבדיקה9.Text).ToString();
        }

        private void txt10בדיקה_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה10.Text = בדיקה(txtבדיקה10.Text).ToString();
        }

        private void txtבדיקה11_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה11.Text = בדיקה(txtבדיקה11.Text).ToString();
        }

        private void txtבדיקה12_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה12.Text = בדיקה(txtבדיקה12.Text).ToString();
        }

        private void txtבדיקה13_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה13.Text = בדיקה(txtבדיקה13.Text).ToString();
        }

        private void txtבדיקה14_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה14.Text = בדיקה(txtבדיקה14.Text).ToString();
        }

        /// <summary>
        /// The last box follows the same pattern. The check here and the check in בדיקה are the
        /// same, so either one alone stops the recount.
        /// </summary>
        private void txtבדיקה15_TextChanged(object sender, EventArgs e)
        {
            if (cbxבדיקה_בשינוי_טקסט.IsChecked == false) return;

            lblNumבדיקה15.Text = בדיקה(txtבדיקה15.Text).ToString();
        }
    }
}
