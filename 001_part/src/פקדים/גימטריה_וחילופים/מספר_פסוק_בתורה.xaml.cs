/*
 * A WPF control that pairs a verse number from 1 to 5845 with its mirror, 5846 minus that number.
 * It shows the verse text, source, sections and year information for the regular number. Editing
 * the regular box writes the mirror into the other box, wraps out-of-range values, shows the
 * number in letters, then calls הצבה, which fills the fields and raises סיום_חישוב. Editing the
 * mirror box only updates its partner and its own letters. Every handler logs exceptions and
 * swallows them.
 */
namespace חישוב_תורני.פקדים.גימטריה_וחילופים {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;


    public partial class מספר_פסוק_בתורה : UserControl {
        /// <summary>
        /// Upper bound of both boxes and the base of the mirror formula n' = 5846 - n.
        /// </summary>
        const int מספר_פסוקים_בתורה = 5845;

        /// <summary>
        /// Passed to the explanations dialog when the label is clicked, so אתחול should run before
        /// that click.
        /// </summary>
        public מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }
        public string טקסט_לחישוב { get; private set; }

        int מספר_רגיל = 1;
        int מספר_הפוך = 1;
        /// <summary>
        /// Set to one text in the constructor and replaced by אתחול; it becomes the second element
        /// of every result array.
        /// </summary>
        public string סוג_חישוב { get; private set; }

        /// <summary>
        /// Raised with a string array of verse text and calculation type as the sender, not with
        /// this control.
        /// </summary>
        public event EventHandler סיום_חישוב;

        public מספר_פסוק_בתורה() {
            InitializeComponent();

            סוג_חישוב = "חומש בינו שנות דור ודור";

            numמספר_פסוק.Minimum = 1;
            numמספר_פסוק.Maximum = מספר_פסוקים_בתורה;
            numמספר_פסוק_הפוך.Minimum = 1;
            numמספר_פסוק_הפוך.Maximum = מספר_פסוקים_בתורה;
            numמספר_פסוק.ValueChanged += numמספר_פסוק_ValueChanged;
            numמספר_פסוק_הפוך.ValueChanged += numמספר_פסוק_הפוך_ValueChanged;
        }

        /// <summary>
        /// אתחול בזמן פתיחה בתוך כרטיסיה
        /// - אתחול מחלקת הבסיס
        /// - אתחול שם הכלי
        /// </summary>
        public void אתחול(מחלקות_בסיס.בסיס מחלקת_בסיס_) {
            מחלקת_בסיס = מחלקת_בסיס_;
            סוג_חישוב = "מספר פסוק בתורה - חומש בינו";
        }

        void numמספר_פסוק_ValueChanged(object sender, EventArgs e) {
            try {
                מספר_רגיל = numמספר_פסוק.NumValue;
                // Mirror example: 1 gives 5845, 5845 gives 1, 100 gives 5746. It is computed from
                // the value as read, before the wrap checks below.
                numמספר_פסוק_הפוך.SetNumberOnText(מספר_פסוקים_בתורה + 1 - מספר_רגיל);

                // One past the end wraps to 1 and 0 wraps to 5845, so stepping past either end
                // cycles round.
                if (מספר_רגיל == מספר_פסוקים_בתורה + 1) {
                    מספר_רגיל = 1;
                    numמספר_פסוק.NumValue = 1;
                }

                if (מספר_רגיל == 0) {
                    מספר_רגיל = מספר_פסוקים_בתורה;
                    numמספר_פסוק.NumValue = מספר_פסוקים_בתורה;
                }

                txtמספר_באותיות.Text = תוספות_למחלקות.תוספות_לטקסטים.מספר_לאותיות(מספר_רגיל);

                // Only the regular box drives the verse display; the mirror handler never calls
                // הצבה.
                הצבה(sender, e);
            }
            catch (Exception ex) {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי פסוק (חומש בינו)");
                LoggerBL.Log.Fatal(ex);
            }
        }

        void numמספר_פסוק_הפוך_ValueChanged(object sender, EventArgs e) {
            try {
                מספר_הפוך = numמספר_פסוק_הפוך.NumValue;
                numמספר_פסוק.SetNumberOnText(מספר_פסוקים_בתורה + 1 - מספר_הפוך);

                if (מספר_הפוך == מספר_פסוקים_בתורה + 1) {
                    מספר_הפוך = 1;
                    numמספר_פסוק_הפוך.NumValue = 1;
                }

                if (מספר_הפוך == 0) {
                    מספר_הפוך = מספר_פסוקים_בתורה;
                    numמספר_פסוק_הפוך.NumValue = מספר_פסוקים_בתורה;
                }

                txtמספר_באותיות_הפוך.Text = תוספות_למחלקות.תוספות_לטקסטים.מספר_לאותיות(מספר_הפוך);
            }
            catch (Exception ex) {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי פסוק הפוך (חומש בינו)");
                LoggerBL.Log.Fatal(ex);
            }
        }

        void הצבה(object sender, EventArgs e) {
            try {
                // Skips the lookup while the mirror box reads 0.
                if (numמספר_פסוק_הפוך.NumValue == 0)
                    return;

                //PARTICULAR CHUMASH BINO
                טקסטים.חומש_בינו.פסוק_מול_שנה מידע_שנים = new טקסטים.חומש_בינו.פסוק_מול_שנה();
                טקסטים.חומש_בינו.פסוקי_בינו פסוקים = new טקסטים.חומש_בינו.פסוקי_בינו();
                var פסוק_בינו = פסוקים.פסוק_בינו(מספר_רגיל);

                // When the source already shown matches, the fields are left as they are and the
                // event is raised again with the stored text, so repeated triggers still notify
                // subscribers.
                if (txtמקור.Text == פסוק_בינו.מקור) {
                    if (סיום_חישוב != null) {
                        string[] תוצאה = { טקסט_לחישוב, סוג_חישוב };
                        סיום_חישוב(תוצאה, e);
                    }
                    return;
                }

                txtמקור.Text = פסוק_בינו.מקור;
                txtפרשיות.Text = פסוק_בינו.פרשיות;
                rtxtפסוק.Text = פסוק_בינו.פסוק;

                טקסט_לחישוב = פסוק_בינו.פסוק;

                txtפסוק_מול_שנה.Text = מידע_שנים.מידע_על_השנה(מספר_רגיל);
                // The hand cursor marks that clicking this box opens the year explanation; the
                // same "אין מידע" test guards that click below.
                if (txtפסוק_מול_שנה.Text == "אין מידע")
                    txtפסוק_מול_שנה.Cursor = Cursors.IBeam;
                else
                    txtפסוק_מול_שנה.Cursor = Cursors.Hand;

                if (סיום_חישוב != null) {
                    string[] תוצאה = { טקסט_לחישוב, סוג_חישוב };
                    סיום_חישוב(תוצאה, e);
                }
            }
            catch (Exception ex) {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הצבה (חומש בינו)");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void rtxtפסוק_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Clicking the verse text replays the regular-number change, which re-sends the
            // current result through סיום_חישוב.
            numמספר_פסוק_ValueChanged(sender, e);
        }

        /// <summary>
        /// אירוע לחיצת עכבר על הטקסט שדרכו מגיעות ההסברים
        /// </summary>
        private void lblחומש_בינו_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            LoggerBL.Log.Debug("הסברים - חומש בינו");

            var הסברים = new מידע_והסברים.הסברים();
            הסברים.אתחול(מחלקת_בסיס, חישוב.קבועים.סוגי_גימטריה.רגיל, חישוב.קבועים.סוגי_מאמרים.חומש_בינו, true);
            הסברים.ShowDialog();
        }


        void btnהצג_טבלה_Click(object sender, RoutedEventArgs e) {
            LoggerBL.Log.Debug("הפעלת טבלת פסוקי בינו");

            var טבלת_פסוקי_בינו = new חישוב_תורני.מידע_והסברים.טבלת_פסוקי_בינו();
            טבלת_פסוקי_בינו.Show();
        }

        private void txtפסוק_מול_שנה_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            LoggerBL.Log.Debug("הפעלת חלון פסוק מול שנה");

            // Opens the year dialog only when the box is neither empty nor "אין מידע".
            if (txtפסוק_מול_שנה.Text != "אין מידע" && !string.IsNullOrEmpty(txtפסוק_מול_שנה.Text)) {
                חישוב_תורני.מידע_והסברים.תצוגת_הסבר_שנה הסבר = new מידע_והסברים.תצוגת_הסבר_שנה();
                הסבר.אתחול_טקסט(txtפסוק_מול_שנה.Text);
                הסבר.ShowDialog();
            }
        }
    }
}
