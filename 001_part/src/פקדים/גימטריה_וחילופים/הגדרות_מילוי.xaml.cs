/*
 * Shows and edits two tables of stored string choices held in the save file of a בסיס object: one
 * keyed by חוקי_מילוי and one keyed by the integers 1, 2, 3 and 8. אתחול must run first. It keeps
 * the בסיס and checks the radio button that matches each stored value. When a button is checked,
 * rbtn_Checked turns the button's text into a key and writes the text back. It then saves and
 * raises שינוי_הגדרת_מילוי. Focus arriving on the control re-runs אתחול, so the buttons follow the
 * stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.מחלקות_בסיס;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for הגדרות_מילוי.xaml
    /// </summary>
    public partial class הגדרות_מילוי : UserControl
    {
        /// <summary>
        /// Raised after each change has been written and saved, with a null sender and an empty
        /// EventArgs.
        /// </summary>
        public event EventHandler שינוי_הגדרת_מילוי;

        /// <summary>
        /// Stays null until אתחול runs, and rbtn_Checked ignores checks while it is null.
        /// </summary>
        public בסיס מחלקת_בסיס { get; set; }

        public הגדרות_מילוי()
        {
            InitializeComponent();
        }

        public void אתחול(בסיס מחלקת_בסיס_)
        {
            try
            {
                // Assigned before any button is touched, so any Checked handler fired by the
                // assignments below already sees a non-null base.
                מחלקת_בסיס = מחלקת_בסיס_;
                Dictionary<חוקי_מילוי, string> כאן_הגדרות_מילוי = מחלקת_בסיס.קובץ_שמירה.הגדרות_מילוי;
                // Each option is set to true only on an exact string match, so a stored value that
                // matches no option leaves its whole group unchecked. A missing key makes the
                // indexer throw KeyNotFoundException. The catch logs it, and the groups after it
                // keep their previous state.
                rbtnאלף.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.א] == "אלף";
                rbtnאליף.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.א] == "אליף";

                rbtnבית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ב] == "בית";
                rbtnבת.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ב] == "בת";

                rbtnגימל.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ג] == "גימל";
                rbtnגמל.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ג] == "גמל";

                rbtnדלת.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ד] == "דלת";
                rbtnדלית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ד] == "דלית";

                rbtnהי.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ה] == "הי";
                rbtnהא.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ה] == "הא";
                rbtnהה.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ה] == "הה";

                rbtnויו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ו] == "ויו";
                rbtnואו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ו] == "ואו";
                rbtnוו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ו] == "וו";

                rbtnזין.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ז] == "זין";
                rbtnזיין.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ז] == "זיין";

                rbtnחית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ח] == "חית";
                rbtnחת.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ח] == "חת";

                rbtnטית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ט] == "טית";
                rbtnטת.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ט] == "טת";

                rbtnלמד.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ל] == "למד";
                rbtnלמיד.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ל] == "למיד";

                rbtnעין.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ע] == "עין";
                rbtnעיין.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ע] == "עיין";

                rbtnפי.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.פ] == "פי";
                rbtnפא.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.פ] == "פא";
                rbtnפה.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.פ] == "פה";

                rbtnצדי.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.צ] == "צדי";
                rbtnצדיק.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.צ] == "צדיק";

                rbtnריש.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ר] == "ריש";
                rbtnרש.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ר] == "רש";

                rbtnשין.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ש] == "שין";
                rbtnשן.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ש] == "שן";

                rbtnתיו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ת] == "תיו";
                rbtnתאו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ת] == "תאו";
                rbtnתו.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ת] == "תו";

                rbtnש_ימנית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ש_צד] == "ימני";
                rbtnש_שמאלית.IsChecked = כאן_הגדרות_מילוי[חוקי_מילוי.ש_צד] == "שמאלי";

                // Only keys 1, 2, 3 and 8 are read here, so rbtn_Checked must produce these same
                // integer keys for a choice to show again.
                Dictionary<int, string> הגדרות_ספרות = מחלקת_בסיס.קובץ_שמירה.הגדרות_ספרות;

                rbtnאחד.IsChecked = הגדרות_ספרות[1] == "אחד";
                rbtnאחת.IsChecked = הגדרות_ספרות[1] == "אחת";

                rbtnשתים.IsChecked = הגדרות_ספרות[2] == "שתים";
                rbtnשתיים.IsChecked = הגדרות_ספרות[2] == "שתיים";
                rbtnשנים.IsChecked = הגדרות_ספרות[2] == "שנים";

                rbtnשלש.IsChecked = הגדרות_ספרות[3] == "שלש";
                rbtnשלוש.IsChecked = הגדרות_ספרות[3] == "שלוש";

                rbtnשמנה.IsChecked = הגדרות_ספרות[8] == "שמנה";
                rbtnשמונה.IsChecked = הגדרות_ספרות[8] == "שמונה";

            }
            catch (Exception e)
            {
                // The error is logged and swallowed, and the control stays usable with whatever
                // buttons were already set.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול הגדרות מילוי");
                LoggerBL.Log.Fatal(e);
            }
        }

        private void rbtn_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A check that arrives before אתחול has set the base is dropped, because there is
                // no save file to write to.
                if (מחלקת_בסיס == null)
                    return;

                // The button's text is both the value stored and the source of its key. A sender
                // that is not a RadioButton throws here, and the catch logs it.
                string content = (sender as RadioButton).Content.ToString();
                // This test runs first, so a text beginning with ש' never reaches the enum parses.
                // The text is reduced to one of the two values that אתחול compares against.
                if(content.StartsWith("ש'"))
                {
                    content = content.Contains("שמאל") ? "שמאלי" : "ימני";
                    מחלקת_בסיס.קובץ_שמירה.הגדרות_מילוי[חוקי_מילוי.ש_צד] = content;
                }
                else if(Enum.TryParse(content, out כללים ספרות))
                {
                    // The parsed member's integer value becomes the key, so it must equal 1, 2, 3
                    // or 8 for אתחול to read it back. A text like "שנים" starts with ש but not
                    // with ש', so it reaches this parse rather than the first branch.
                    int ספרה = (int)ספרות;
                    מחלקת_בסיס.קובץ_שמירה.הגדרות_ספרות[ספרה] = content;
                }
                else
                {
                    // Only the first character picks the key: "גמל", unless it parses as כללים, is
                    // stored under חוקי_מילוי.ג. If that character names no member, Enum.Parse
                    // throws ArgumentException, which is logged, and nothing is saved.
                    חוקי_מילוי אות = (חוקי_מילוי)Enum.Parse(typeof(חוקי_מילוי), content[0].ToString());
                    מחלקת_בסיס.קובץ_שמירה.הגדרות_מילוי[אות] = content;
                }

                // Saves after every single change, once the dictionary entry is updated and before
                // listeners are notified.
                מחלקת_בסיס.שמור();

                if (שינוי_הגדרת_מילוי != null) שינוי_הגדרת_מילוי(null, new EventArgs());
                LoggerBL.Log.Debug("שינוי הגדרת מילוי השתנה בהצלחה הגדרה חדשה: {0}", content);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי הגדרת מילוי");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // GotFocus bubbles up from child elements, so focus on any button inside re-runs אתחול
            // and re-syncs every group. If the base is still null, the read in אתחול throws and
            // the error is logged.
            אתחול(מחלקת_בסיס);
        }
    }
}
