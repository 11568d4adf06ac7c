/*
 * Holds the settings for a findings search over the Tanakh and the Mishnah, keeps them in step
 * with a saved settings object, and runs the searches from the calculate button. אתחול copies the
 * saved values into the checkboxes, radio buttons and numeric boxes, then attaches the numeric
 * ValueChanged handlers; from then on each change handler writes one value back and calls שמור.
 * טעינת_טקסטים builds one long string per text section into private fields and enables that
 * section's checkbox. The calculate click splits those strings into word lists and awaits up to
 * six searches in a fixed order, each on its own task. After each search it raises one completion
 * event whose sender is the result list. אתחול must run before any change handler fires, and the
 * calculate click refuses to start until the Mishnah string has been loaded.
 */
#pragma warning disable 1591

namespace חישוב_תורני.פקדים.חיפוש_ממצאים
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Markup;
    using System.Threading.Tasks;
    using חישוב_תורני.תוספות_למחלקות;
    
    
    /// <summary>
    /// הגדרות
    /// </summary>
    public partial class הגדרות : System.Windows.Controls.UserControl
    {
        
        #region פרמטרים
        /// <summary>
        /// מילת חיפוש
        /// </summary>
        public string מילת_חיפוש { get; private set; }
        /// <summary>
        /// The full text of each section, built by טעינת_טקסטים as every verse or mishnah text
        /// followed by one space. Each stays null until loading runs and is "" if its loader fails.
        /// Of the four, only משנה_ is checked before a calculation starts.
        /// </summary>
        private string תורה;
        private string נביאים;
        private string כתובים;
        private string משנה_;
        #endregion
        #region אירועים
        /// <summary>
        /// סיום חישוב של תנ"ך תיבות
        /// </summary>
        public event EventHandler סיום_תנך_תיבות;
        /// <summary>
        /// סיום חישוב של תנ"ך דילוגים
        /// </summary>
        public event EventHandler סיום_תנך_דילוגים;
        /// <summary>
        /// סיום חישוב של תנ"ך גימטריה
        /// </summary>
        public event EventHandler סיום_תנך_גימטריה;
        /// <summary>
        /// סיום חישוב של משנה תיבות
        /// </summary>
        public event EventHandler סיום_משנה_תיבות;
        /// <summary>
        /// סיום חישוב של משנה דילוגים
        /// </summary>
        public event EventHandler סיום_משנה_דילוגים;
        /// <summary>
        /// סיום חישוב של משנה גימטריה
        /// </summary>
        public event EventHandler סיום_משנה_גימטריה;
        #endregion
        #region אובייקטים
        /// <summary>
        /// מחלקת בסיס
        /// </summary>
        public מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }
        /// <summary>
        /// Two values, the skip start and the skip end, read from the numeric boxes each time a
        /// calculation starts.
        /// </summary>
        private int[] טווח_דילוג;

        #endregion
        /// <summary>
        /// InitializeComponent only builds the XAML controls with their default states; no saved
        /// setting is shown until אתחול is called.
        /// </summary>
        public הגדרות()
        {
            InitializeComponent();
        }

        #region אתחול
        /// <summary>
        /// אתחול הגדרות ממצאים
        /// </summary>
        /// <param name="מחלקת_בסיס_">מחלקת בסיס</param>
        public void אתחול(מחלקות_בסיס.בסיס מחלקת_בסיס_)
        {
            // Any exception here is logged as fatal and swallowed. Controls after the failing step
            // keep whatever state the XAML gave them, and the control stays usable.
            try
            {
                // Stored before any control is touched, because every change handler below writes
                // through מחלקת_בסיס and would fail on a null reference.
                מחלקת_בסיס = מחלקת_בסיס_;
                // Each letter-position, skip and gematria checkbox gets its saved flag one to one.
                // The saved values are plain booleans, so every box ends up checked or unchecked,
                // never indeterminate.
                cbxראשי_תיבות.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.ראשי_תיבות;
                cbxסופי_תיבות.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.סופי_תיבות;
                cbxרת_סת.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.רת_סת;
                cbxאות_שניה.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שניה;
                cbxאות_שניה_הפוך.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שניה_הפוך;
                cbxאות_שלישית.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית;
                cbxאות_שלישית_הפוך.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_הפוך;
                cbxאות_שלישית_בפועל.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_בפועל;
                cbxאות_שלישית_בפועל_הפוך.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_בפועל_הפוך;
                cbxאות_רביעית.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית;
                cbxאות_רביעית_הפוך.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_הפוך;
                cbxאות_רביעית_בפועל.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_בפועל;
                cbxאות_רביעית_בפועל_הפוך.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_בפועל_הפוך;
                cbxדילוג.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.דילוג;
                cbxגימטריה.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה;
                cbxגימטריה_רת.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_רת;
                cbxגימטריה_סת.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_סת;
                cbxגימטריה_רת_סת.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_רת_סת;
                // The saved boolean picks which radio button of the pair is set to true. The other
                // button is not assigned here.
                if (מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.חיפוש_בתוך_פסוק)
                    rbtnבתוך_פסוק.IsChecked = true;
                else
                    rbtnגם_שלא_בתוך_פסוק.IsChecked = true;
                // Same pattern for the in-order choice: true checks rbtnכסדרן, false checks
                // rbtnשלא_כסדרן.
                if (מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.כסדרן)
                    rbtnכסדרן.IsChecked = true;
                else
                    rbtnשלא_כסדרן.IsChecked = true;
                // The skip range and the word and letter limits are loaded while none of their
                // ValueChanged handlers is attached yet, so these assignments do not call שמור.
                numדילוג_התחלה.NumValue = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.התחלת_דילוג;
                numדילוג_סוף.NumValue = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.סוף_דילוג;
                numמילים.NumValue = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.הגבלת_מילים;
                numאותיות.NumValue = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.הגבלת_אותיות;
                // Joined only once the saved values are in, so setting the start cannot move the
                // saved end before it is read.
                numדילוג_התחלה.ValueChanged += numדילוג_התחלה_ValueChanged;
                // From here on, each change to these four boxes is saved at once; the skip
                // handlers also keep start ≤ end.
                numדילוג_סוף.ValueChanged += numדילוג_סוף_ValueChanged;
                numמילים.ValueChanged += numמילים_ValueChanged;
                numאותיות.ValueChanged += numאותיות_ValueChanged;
                // The text-section checkboxes are restored last. Whether they can be used still
                // depends on טעינת_טקסטים enabling them.
                cbxתורה.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.תורה;
                cbxנביאים.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.נביאים;
                cbxכתובים.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.כתובים;
                cbxמשנה.IsChecked = מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.משנה;
            }
            catch (Exception e)
            {
                // The message and the exception are logged as two separate entries.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול הגדרות חיפוש ממצאים");
                LoggerBL.Log.Fatal(e);
            }
        }
        #endregion
        #region טעינה
        /// <summary>
        /// טעינת טקסטים
        /// </summary>
        public void טעינת_טקסטים()
        {
            // Runs the four loaders one after another and stores each string in its field. Each
            // loader enables its checkbox through Dispatcher.InvokeAsync, so this method can run
            // on a thread other than the UI thread. A loader that fails returns "" and the next
            // one still runs. An exception thrown while fetching a section's verse range is caught
            // here and stops the remaining sections.
            try
            {
                LoggerBL.Log.Debug("טעינת טקסטים החלה...");
                // The verse range for each section is passed to the shared Tanakh loader along
                // with the checkbox it should enable.
                תורה = טעינה_תצוגה_תנך(טקסטים.תנך.פסוק.פסוקי_תורה(true), cbxתורה);
                נביאים = טעינה_תצוגה_תנך(טקסטים.תנך.פסוק.פסוקי_נביאים(true), cbxנביאים);
                כתובים = טעינה_תצוגה_תנך(טקסטים.תנך.פסוק.פסוקי_כתובים(true), cbxכתובים);
                // The Mishnah is loaded last. Because the calculate click only checks משנה_, a
                // non-empty Mishnah string is what lets a calculation begin.
                משנה_ = טעינה_תצוגה_משנה(cbxמשנה);
                LoggerBL.Log.Debug("טעינת טקסטים הסתיימה בהצלחה");
            }
            catch (Exception e)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת טקסטים");
                LoggerBL.Log.Fatal(e);
            }
        }
        /// <summary>
        /// Concatenates every verse text from the range's first verse up to its last, each followed
        /// by a space, and returns the result. Example: verses with texts A, B, C, where C is the
        /// last verse, give "A B C ". The section name is worked out only for the log messages.
        /// </summary>
        private string טעינה_תצוגה_תנך(טקסטים.תנך.פסוק_ראשון_ואחרון פסוקים, CheckBox תיבת_סימון)
        {
            try
            {
                String ספר = "אין ספר";
                // The section label comes from the book of the first verse: בראשית gives תורה,
                // יהושוע gives נביאים, תהילים gives כתובים, and any other book gives a generic
                // label. The label is used only in logging.
                switch (פסוקים.פסוק_ראשון.ספר)
                {
                    case טקסטים.ספרים.תנך.בראשית:
                        ספר = "תורה";
                        break;
                    case טקסטים.ספרים.תנך.יהושוע:
                        ספר = "נביאים";
                        break;
                    case טקסטים.ספרים.תנך.תהילים:
                        ספר = "כתובים";
                        break;
                    default:
                        ספר = "לא קיים ספר";
                        break;
                }
                LoggerBL.Log.Debug("טעינת {0}",ספר);
                var טקסט = new StringBuilder();
                var פסוק = פסוקים.פסוק_ראשון;
                // If the first verse has no text, nothing is appended and the method returns "".
                // The checkbox is still enabled below.
                if (!String.IsNullOrEmpty(פסוק.טקסט))
                {
                    // The walk stops at the last verse of the range or at the first verse whose
                    // text is "ריק", whichever comes first. The verse that stopped the loop is
                    // still appended after it, so a "ריק" text ends up at the end of the string.
                    while (פסוק != פסוקים.פסוק_אחרון && פסוק.טקסט != "ריק")
                    {
                        טקסט.Append(פסוק.טקסט + " ");
                        // Moves to the next verse through the verse type's ++ operator; the range
                        // check above relies on this eventually reaching פסוק_אחרון.
                        פסוק++;
                    }
                    טקסט.Append(פסוק.טקסט + " ");
                }
                // Enabling is posted to the UI thread and does not wait. It only happens when the
                // walk finished without throwing, so a failed section keeps its checkbox disabled.
                Dispatcher.InvokeAsync(() => תיבת_סימון.IsEnabled = true);
                LoggerBL.Log.Debug("טעינת {0} בוצעה בהצלחה", ספר);
                return טקסט.ToString();
            }
            catch (Exception e)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת תנך");
                LoggerBL.Log.Fatal(e);
                // A failure returns "" rather than null, so the field stays a usable string for
                // concatenation.
                return "";
            }
        }
        /// <summary>
        /// Works the same way as the Tanakh loader, but walks the Mishnah from its first mishnah to
        /// its last.
        /// </summary>
        private string טעינה_תצוגה_משנה(CheckBox תיבת_סימון)
        {
            try
            {
                LoggerBL.Log.Debug("טעינת משנה");
                var טקסט = new StringBuilder();
                var משנה = טקסטים.משנה.משנה.משנה_ראשונה(true);
                if (!String.IsNullOrEmpty(משנה.טקסט))
                {
                    // The last mishnah is fetched again on every pass of the loop, and the walk
                    // also stops at a "ריק" text. The stopping item is appended after the loop.
                    while (משנה != טקסטים.משנה.משנה.משנה_אחרונה(true) && משנה.טקסט != "ריק")
                    {
                        טקסט.Append(משנה.טקסט + " ");
                        משנה++;
                    }
                    טקסט.Append(משנה.טקסט + " ");
                }
                // Enabling the Mishnah checkbox happens only after the whole walk succeeds.
                Dispatcher.InvokeAsync(() => תיבת_סימון.IsEnabled = true);
                LoggerBL.Log.Debug("טעינת משנה בוצעה בהצלחה");
                return טקסט.ToString();
            }
            catch (Exception e)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת משנה");
                LoggerBL.Log.Fatal(e);
                return "";
            }
        }

        #endregion
        #region חישוב
        /// <summary>
        /// Checks the input, builds the word lists, then awaits each selected search in turn:
        /// letter-position searches, then skip searches, then gematria searches, with the Tanakh
        /// before the Mishnah in each group. Because the handler is async void, the try/catch is
        /// the only place that sees a failing search. The catch hides the progress panel and
        /// re-enables the controls.
        /// </summary>
        private async void btnחשב_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("חיפוש ממצאים");
                // The three guards return before anything is disabled, so a refused click leaves
                // the controls as they were.
                if (String.IsNullOrEmpty(txtמילה_לחיפוש.Text))
                {
                    MessageBox.Show("אנא הקלד טקסט","אנא הקלד טקסט",MessageBoxButton.OK,MessageBoxImage.Hand);
                    LoggerBL.Log.Debug("לא הוקלד טקסט");
                    return;
                }
                // Only the Mishnah string is tested. It is loaded last, so an empty value means
                // loading has not finished or the Mishnah failed. In either case no calculation
                // can start, even for the Tanakh alone.
                if (String.IsNullOrEmpty(משנה_))
                {
                    MessageBox.Show("הספרים עוד לא הועלו", "הספרים עוד לא הועלו", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    LoggerBL.Log.Debug("הספרים עוד לא הועלו");
                    return;
                }
                // Refuses when no letter-position, skip or gematria box is checked. The
                // text-section checkboxes are not part of this test.
                if (!בדיקה_אם_סומן_משהו_לחישוב())
                {
                    MessageBox.Show("אנא בחר סוג לחישוב", "אנא בחר סוג לחישוב", MessageBoxButton.OK, MessageBoxImage.Hand);
                    LoggerBL.Log.Debug("לא נבחר סוג לחישוב");
                    return;
                }
                // Hides every "calculated" label left over from an earlier run before any search
                // starts.
                אתחול_מחושבים();
                // These defaults stay in place for a corpus whose boxes are all unchecked. Its
                // searches are then skipped, so the default-built verse and mishnah are never
                // searched.
                String טקסט_תנך = "";
                טקסטים.תנך.פסוק פסוק_ראשון = new טקסטים.תנך.פסוק();
                טקסטים.משנה.משנה משנה_ראשונה = new טקסטים.משנה.משנה();
                List<String> רשימת_מילים_תנך = new List<string>();
                List<String> רשימת_מילים_משנה = new List<string>();
                // Sections are joined in fixed order: Torah, then Prophets, then Writings. The
                // start verse is the first verse of the earliest checked section. Example: with
                // Prophets and Writings checked, the text is נביאים followed by כתובים and the
                // start is the first verse of the Prophets. With Torah and Writings checked, the
                // text skips the Prophets and the start is the first verse of the Torah.
                if (cbxתורה.IsChecked == true)
                {
                    טקסט_תנך = תורה;
                    פסוק_ראשון = טקסטים.תנך.פסוק.פסוקי_תורה(true).פסוק_ראשון;
                }
                if (cbxנביאים.IsChecked == true)
                {
                    טקסט_תנך += נביאים;
                    if (cbxתורה.IsChecked != true)
                        פסוק_ראשון = טקסטים.תנך.פסוק.פסוקי_נביאים(true).פסוק_ראשון;
                }
                if (cbxכתובים.IsChecked == true)
                {
                    טקסט_תנך += כתובים;
                    if (cbxתורה.IsChecked != true && cbxנביאים.IsChecked != true)
                        פסוק_ראשון = טקסטים.תנך.פסוק.פסוקי_כתובים(true).פסוק_ראשון;
                }
                
                if(cbxתורה.IsChecked==true || cbxנביאים.IsChecked == true || cbxכתובים.IsChecked == true)
                {
                    // Splits on the separators in פיצול_טקסט and drops empty entries, so the
                    // trailing space after each verse adds no empty word.
                    רשימת_מילים_תנך = טקסט_תנך.Split(תוספות_למחלקות.תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                if (cbxמשנה.IsChecked == true)
                {
                    משנה_ראשונה = טקסטים.משנה.משנה.משנה_ראשונה(true);
                    // The Mishnah start is fetched again here rather than taken from the loader,
                    // and its word list comes from the stored משנה_ string.
                    רשימת_מילים_משנה = משנה_.Split(תוספות_למחלקות.תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                // The calculate button and the skip range are disabled while searches run.
                // עצירת_חישוב turns them back on after each awaited search and when the run ends.
                btnחשב.IsEnabled = false;
                numדילוג_התחלה.IsEnabled = false;
                numדילוג_סוף.IsEnabled = false;
                // The search word goes both into the public property and into a local that every
                // search object below uses.
                var מילה_לחיפוש = מילת_חיפוש = txtמילה_לחיפוש.Text;
                int גימטריה;
                // Input that parses as an integer is used as the gematria number as is; otherwise
                // the number is computed from the word with חישוב_גימטריה.רגיל. Example: typing
                // "26" searches for 26 directly, with no letter calculation.
                if (!Int32.TryParse(מילה_לחיפוש, out גימטריה))
                    גימטריה = חישוב.חישוב_גימטריה.רגיל(מילה_לחיפוש, false, false);
                // The number is shown even if no gematria search is selected.
                lblNumרגיל.Text = גימטריה.ToString();
                // The range is captured from the boxes after they were disabled just above.
                טווח_דילוג = new int[]{numדילוג_התחלה.NumValue,numדילוג_סוף.NumValue};
                // The stop flags are shared, static state on the two search classes. They are
                // cleared here so that a stop pressed during an earlier run does not end this one
                // at once.
                חישוב.חיפוש_ממצאים.חישוב_תנך.עצור = false;
                חישוב.חיפוש_ממצאים.חישוב_משנה.עצור = false;
                // The panel holding the stop button and the "calculated" labels stays visible
                // until every search has finished.
                spnlמחושבים.Visibility = System.Windows.Visibility.Visible;
                #region תנך תיבות
                // Runs when at least one of the thirteen letter-position boxes is checked. The
                // Tanakh search runs first, then the Mishnah search, each awaited before the next
                // starts.
                if (חישוב_תיבות())
                {
                    if (cbxתורה.IsChecked == true || cbxנביאים.IsChecked == true || cbxכתובים.IsChecked == true)
                    {
                        // Each search clears all six labels and shows only its own, so the one
                        // visible label marks the search now running.
                        אתחול_מחושבים();
                        lblתנך_תיבות_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב תנ\"ך תיבות התחיל...");
                        // The search object is a snapshot of the controls at this moment.
                        // Unchecked or indeterminate boxes become false through the == true
                        // comparison.
                        var חיפוש_תנך_תיבות = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_תנך,
                            מילה_לחיפוש = מילה_לחיפוש,
                            בתוך_פסוק = rbtnבתוך_פסוק.IsChecked == true,
                            שלא_כסדרן = rbtnשלא_כסדרן.IsChecked == true,
                            תורה = cbxתורה.IsChecked == true,
                            נביאים = cbxנביאים.IsChecked == true,
                            כתובים = cbxכתובים.IsChecked == true,
                            ראשי_תיבות = cbxראשי_תיבות.IsChecked == true,
                            סופי_תיבות = cbxסופי_תיבות.IsChecked == true,
                            רת_סת = cbxרת_סת.IsChecked == true,
                            אות_שניה = cbxאות_שניה.IsChecked == true,
                            אות_שניה_הפוך = cbxאות_שניה_הפוך.IsChecked == true,
                            אות_שלישית = cbxאות_שלישית.IsChecked == true,
                            אות_שלישית_הפוך = cbxאות_שלישית_הפוך.IsChecked == true,
                            אות_שלישית_בפועל = cbxאות_שלישית_בפועל.IsChecked == true,
                            אות_שלישית_בפועל_הפוך = cbxאות_שלישית_בפועל_הפוך.IsChecked == true,
                            אות_רביעית = cbxאות_רביעית.IsChecked == true,
                            אות_רביעית_הפוך = cbxאות_רביעית_הפוך.IsChecked == true,
                            אות_רביעית_בפועל = cbxאות_רביעית_בפועל.IsChecked == true,
                            אות_רביעית_בפועל_הפוך = cbxאות_רביעית_בפועל_הפוך.IsChecked==true
                        };
                        // Logs the options as yes/no text through the כן_לא extension from
                        // תוספות_למחלקות.
                        LoggerBL.Log.Debug("מילה לחיפוש: {0}, בתוך פסוק: {1}, שלא כסדרן: {2}, תורה: {3}, נביאים: {4}, כתובים: {5}", 
                            מילה_לחיפוש, חיפוש_תנך_תיבות.בתוך_פסוק.כן_לא(), חיפוש_תנך_תיבות.שלא_כסדרן.כן_לא(),
                            חיפוש_תנך_תיבות.תורה.כן_לא(), חיפוש_תנך_תיבות.נביאים.כן_לא(), חיפוש_תנך_תיבות.כתובים.כן_לא());
                        // The search runs on a task. The await lets the UI thread keep working,
                        // and the code after it resumes on the UI thread, so it can touch the
                        // controls again.
                        var ממצאים_תנך_תיבות = await חישוב_תנך_תיבות(פסוק_ראשון, חיפוש_תנך_תיבות);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב תנ\"ך תיבות הסתיים");
                        // The sender is the result list and the args are the click's
                        // RoutedEventArgs, so subscribers must cast sender to get the findings.
                        // The event is skipped when nobody has subscribed.
                        if (סיום_תנך_תיבות != null)
                            סיום_תנך_תיבות(ממצאים_תנך_תיבות, e);
                    }
                    if (cbxמשנה.IsChecked == true)
                    {
                        אתחול_מחושבים();
                        lblמשנה_תיבות_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב משנה תיבות התחיל...");
                        // Unlike the Tanakh object, this one sets no section flags. Those
                        // properties keep their defaults, and that is what the log line below
                        // prints for them.
                        var חיפוש_משנה_תיבות = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_משנה,
                            מילה_לחיפוש = מילה_לחיפוש,
                            בתוך_פסוק = rbtnבתוך_פסוק.IsChecked == true,
                            שלא_כסדרן = rbtnשלא_כסדרן.IsChecked == true,
                            ראשי_תיבות = cbxראשי_תיבות.IsChecked == true,
                            סופי_תיבות = cbxסופי_תיבות.IsChecked == true,
                            רת_סת = cbxרת_סת.IsChecked == true,
                            אות_שניה = cbxאות_שניה.IsChecked == true,
                            אות_שניה_הפוך = cbxאות_שניה_הפוך.IsChecked == true,
                            אות_שלישית = cbxאות_שלישית.IsChecked == true,
                            אות_שלישית_הפוך = cbxאות_שלישית_הפוך.IsChecked == true,
                            אות_שלישית_בפועל = cbxאות_שלישית_בפועל.IsChecked == true,
                            אות_שלישית_בפועל_הפוך = cbxאות_שלישית_בפועל_הפוך.IsChecked == true,
                            אות_רביעית = cbxאות_רביעית.IsChecked == true,
                            אות_רביעית_הפוך = cbxאות_רביעית_הפוך.IsChecked == true,
                            אות_רביעית_בפועל = cbxאות_רביעית_בפועל.IsChecked == true,
                            אות_רביעית_בפועל_הפוך = cbxאות_רביעית_בפועל_הפוך.IsChecked==true
                        };
                        LoggerBL.Log.Debug("מילה לחיפוש: {0}, בתוך פסוק: {1}, שלא כסדרן: {2}, תורה: {3}, נביאים: {4}, כתובים: {5}", 
                            מילה_לחיפוש, חיפוש_משנה_תיבות.בתוך_פסוק.כן_לא(), חיפוש_משנה_תיבות.שלא_כסדרן.כן_לא(),
                            חיפוש_משנה_תיבות.תורה.כן_לא(), חיפוש_משנה_תיבות.נביאים.כן_לא(), חיפוש_משנה_תיבות.כתובים.כן_לא());
                        // The Mishnah search starts from the first mishnah fetched when the word
                        // list was built.
                        var ממצאים_משנה_תיבות = await חישוב_משנה_תיבות(משנה_ראשונה, חיפוש_משנה_תיבות);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב משנה תיבות הסתיים");
                        if (סיום_משנה_תיבות != null)
                            סיום_משנה_תיבות(ממצאים_משנה_תיבות, e);
                    }
                }
                #endregion
                #region תנך דילוגים
                // The skip searches run only when cbxדילוג is checked. They take the skip range
                // and no letter-position or in-verse options.
                if (cbxדילוג.IsChecked == true)
                {
                    if (cbxתורה.IsChecked == true || cbxנביאים.IsChecked == true || cbxכתובים.IsChecked == true)
                    {
                        אתחול_מחושבים();
                        lblתנך_דילוגים_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב תנ\"ך דילוגים התחיל...");
                        // The skip range is read from the numeric boxes as this search starts, not
                        // from טווח_דילוג.
                        var חיפוש_תנך_דילוגים = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_תנך,
                            מילה_לחיפוש = מילה_לחיפוש,
                            דילוג_התחלה = numדילוג_התחלה.NumValue,
                            דילוג_סוף = numדילוג_סוף.NumValue,
                            תורה = cbxתורה.IsChecked == true,
                            נביאים = cbxנביאים.IsChecked == true,
                            כתובים = cbxכתובים.IsChecked == true
                        };
                        LoggerBL.Log.Debug("מילה לחיפוש: {0}, דילוג התחלה: {1}, דילוג סוף: {2}, תורה: {3}, נביאים: {4}, כתובים: {5}",
                            מילה_לחיפוש, חיפוש_תנך_דילוגים.דילוג_התחלה, חיפוש_תנך_דילוגים.דילוג_סוף,
                            חיפוש_תנך_דילוגים.תורה.כן_לא(), חיפוש_תנך_דילוגים.נביאים.כן_לא(), חיפוש_תנך_דילוגים.כתובים.כן_לא());
                        // The Tanakh skip search starts from the same verse used by the Tanakh
                        // letter-position search.
                        var ממצאים_תנך_דילוגים = await חישוב_תנך_דילוגים(פסוק_ראשון, חיפוש_תנך_דילוגים);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב תנ\"ך דילוגים הסתיים");
                        if (סיום_תנך_דילוגים != null)
                            סיום_תנך_דילוגים(ממצאים_תנך_דילוגים, e);
                    }
                    if (cbxמשנה.IsChecked == true)
                    {
                        אתחול_מחושבים();
                        lblמשנה_דילוגים_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב משנה דילוגים התחיל...");
                        // Only the word list, the word and the range are set for the Mishnah skip
                        // search.
                        var חיפוש_משנה_דילוגים = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_משנה,
                            מילה_לחיפוש = מילה_לחיפוש,
                            דילוג_התחלה = numדילוג_התחלה.NumValue,
                            דילוג_סוף = numדילוג_סוף.NumValue
                        };
                        LoggerBL.Log.Debug("מילה לחיפוש: {0}, דילוג התחלה: {1}, דילוג סוף: {2}, תורה: {3}, נביאים: {4}, כתובים: {5}",
                            מילה_לחיפוש, חיפוש_משנה_דילוגים.דילוג_התחלה, חיפוש_משנה_דילוגים.דילוג_סוף,
                            חיפוש_משנה_דילוגים.תורה.כן_לא(), חיפוש_משנה_דילוגים.נביאים.כן_לא(), חיפוש_משנה_דילוגים.כתובים.כן_לא());
                        // Its results are raised through סיום_משנה_דילוגים with the same sender
                        // convention as the other events.
                        var ממצאים_משנה_דילוגים = await חישוב_משנה_דילוגים(משנה_ראשונה, חיפוש_משנה_דילוגים);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב משנה דילוגים הסתיים");
                        if (סיום_משנה_דילוגים != null)
                            סיום_משנה_דילוגים(ממצאים_משנה_דילוגים, e);
                    }
                }
                #endregion
                #region תנך גימטריה
                // Runs when any of the four gematria boxes is checked. It searches for the number
                // worked out before the searches began.
                if (לחשב_גימטריה())
                {
                    if (cbxתורה.IsChecked == true || cbxנביאים.IsChecked == true || cbxכתובים.IsChecked == true)
                    {
                        אתחול_מחושבים();
                        lblתנך_גימטריה_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב תנ\"ך גימטריה התחיל...");
                        // Along with the number, the gematria search takes the word and letter
                        // limits and one flag per gematria method: regular, first letters, last
                        // letters, and both.
                        var חיפוש_תנך_גימטריה = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_תנך,
                            מילה_לחיפוש = מילה_לחיפוש,
                            מספר_לחיפוש = גימטריה,
                            בתוך_פסוק = rbtnבתוך_פסוק.IsChecked == true,
                            מספר_מילים = numמילים.NumValue,
                            מספר_אותיות = numאותיות.NumValue,
                            תורה = cbxתורה.IsChecked == true,
                            נביאים = cbxנביאים.IsChecked == true,
                            כתובים = cbxכתובים.IsChecked == true,
                            גימטריה_רגיל = cbxגימטריה.IsChecked == true,
                            גימטריה_רת = cbxגימטריה_רת.IsChecked == true,
                            גימטריה_סת = cbxגימטריה_סת.IsChecked == true,
                            גימטריה_רת_סת = cbxגימטריה_רת_סת.IsChecked == true
                        };
                        LoggerBL.Log.Debug("מספר לחיפוש: {0}, בתוך פסוק: {1}, מספר מילים: {2}, מספר אותיות: {3} תורה: {4}, נביאים: {5}, כתובים: {6}",
                            חיפוש_תנך_גימטריה.מספר_לחיפוש, חיפוש_תנך_גימטריה.בתוך_פסוק.כן_לא(), חיפוש_תנך_גימטריה.מספר_מילים, חיפוש_תנך_גימטריה.מספר_אותיות,
                            חיפוש_תנך_גימטריה.תורה.כן_לא(), חיפוש_תנך_גימטריה.נביאים.כן_לא(), חיפוש_תנך_גימטריה.כתובים.כן_לא());
                        // Awaited like the others; the Mishnah gematria search cannot start until
                        // this one has returned.
                        var ממצאים_תנך_גימטריה = await חישוב_תנך_גימטריה(פסוק_ראשון, חיפוש_תנך_גימטריה);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב תנ\"ך גימטריה הסתיים");
                        if (סיום_תנך_גימטריה != null)
                            סיום_תנך_גימטריה(ממצאים_תנך_גימטריה, e);
                    }
                    if (cbxמשנה.IsChecked == true)
                    {
                        אתחול_מחושבים();
                        lblמשנה_גימטריה_מחושב.Visibility = System.Windows.Visibility.Visible;
                        LoggerBL.Log.Debug("חישוב משנה גימטריה התחיל...");
                        // The Mishnah gematria object carries the same fields as the Tanakh one,
                        // including the Tanakh section flags.
                        var חיפוש_משנה_גימטריה = new חישוב.חיפוש_ממצאים.אובייקט_חיפוש()
                        {
                            רשימת_מילים = רשימת_מילים_משנה,
                            מילה_לחיפוש = מילה_לחיפוש,
                            מספר_לחיפוש = גימטריה,
                            בתוך_פסוק = rbtnבתוך_פסוק.IsChecked == true,
                            מספר_מילים = numמילים.NumValue,
                            מספר_אותיות = numאותיות.NumValue,
                            תורה = cbxתורה.IsChecked == true,
                            נביאים = cbxנביאים.IsChecked == true,
                            כתובים = cbxכתובים.IsChecked == true,
                            גימטריה_רגיל = cbxגימטריה.IsChecked == true,
                            גימטריה_רת = cbxגימטריה_רת.IsChecked == true,
                            גימטריה_סת = cbxגימטריה_סת.IsChecked == true,
                            גימטריה_רת_סת = cbxגימטריה_רת_סת.IsChecked == true
                        };
                        LoggerBL.Log.Debug("מספר לחיפוש: {0}, בתוך פסוק: {1}, מספר מילים: {2}, מספר אותיות: {3} תורה: {4}, נביאים: {5}, כתובים: {6}",
                            חיפוש_משנה_גימטריה.מספר_לחיפוש, חיפוש_משנה_גימטריה.בתוך_פסוק.כן_לא(), חיפוש_משנה_גימטריה.מספר_מילים, חיפוש_משנה_גימטריה.מספר_אותיות,
                            חיפוש_משנה_גימטריה.תורה.כן_לא(), חיפוש_משנה_גימטריה.נביאים.כן_לא(), חיפוש_משנה_גימטריה.כתובים.כן_לא());
                        var ממצאים_משנה_גימטריה = await חישוב_משנה_גימטריה(משנה_ראשונה, חיפוש_משנה_גימטריה);
                        עצירת_חישוב();
                        LoggerBL.Log.Debug("חישוב משנה גימטריה הסתיים");
                        if (סיום_משנה_גימטריה != null)
                            סיום_משנה_גימטריה(ממצאים_משנה_גימטריה, e);
                    }
                }
                #endregion
                // After the last search, the panel is hidden and the button and range boxes are
                // turned back on.
                spnlמחושבים.Visibility = System.Windows.Visibility.Collapsed;
                עצירת_חישוב();
            }
            catch (Exception ex)
            {
                // The same cleanup runs on failure, so a thrown search does not leave the
                // calculate button disabled.
                spnlמחושבים.Visibility = System.Windows.Visibility.Collapsed;
                עצירת_חישוב();
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חישוב חיפוש ממצאים");
                LoggerBL.Log.Fatal(ex);
            }
        }
        /// <summary>
        /// Each of the six wrappers starts one static search method with Task.Factory.StartNew and
        /// returns the task with its list of findings. The click handler awaits that task.
        /// </summary>
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_תנך_תיבות(
            טקסטים.תנך.פסוק פסוק_ראשון, חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_תנך.חישוב_תיבות_תנך(פסוק_ראשון, חיפוש));
        }
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_תנך_דילוגים(
            טקסטים.תנך.פסוק פסוק_ראשון, חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            // Runs the Tanakh skip search.
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_תנך.חישוב_דילוגים_תנך(פסוק_ראשון, חיפוש));
        }
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_תנך_גימטריה(
            טקסטים.תנך.פסוק פסוק_ראשון, חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            // Runs the Tanakh gematria search.
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_תנך.חישוב_גימטריה_תנך(פסוק_ראשון, חיפוש));
        }
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_משנה_תיבות(
            טקסטים.משנה.משנה משנה_ראשונה, חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            // Runs the Mishnah letter-position search, starting from the given first mishnah.
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_משנה.חישוב_תיבות_משנה(משנה_ראשונה, חיפוש));
        }
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_משנה_דילוגים(
            טקסטים.משנה.משנה משנה_ראשונה,חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            // Runs the Mishnah skip search.
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_משנה.חישוב_דילוגים_משנה(משנה_ראשונה,חיפוש));
        }
        private Task<List<מחלקות_בסיס.אובייקטי_עזר.ממצא>> חישוב_משנה_גימטריה(
            טקסטים.משנה.משנה משנה_ראשונה, חישוב.חיפוש_ממצאים.אובייקט_חיפוש חיפוש)
        {
            // Runs the Mishnah gematria search.
            return Task.Factory.StartNew(() => חישוב.חיפוש_ממצאים.חישוב_משנה.חישוב_גימטריה_משנה(משנה_ראשונה, חיפוש));
        }

        /// <summary>
        /// True when any of the thirteen letter-position boxes is checked; an indeterminate box
        /// counts as unchecked.
        /// </summary>
        private bool חישוב_תיבות()
        {
            return cbxראשי_תיבות.IsChecked == true || cbxסופי_תיבות.IsChecked == true ||
                   cbxרת_סת.IsChecked == true || cbxאות_שניה.IsChecked == true ||
                   cbxאות_שניה_הפוך.IsChecked == true || cbxאות_שלישית.IsChecked == true ||
                   cbxאות_שלישית_הפוך.IsChecked == true || cbxאות_שלישית_בפועל.IsChecked == true ||
                   cbxאות_שלישית_בפועל_הפוך.IsChecked == true || cbxאות_רביעית.IsChecked == true ||
                   cbxאות_רביעית_הפוך.IsChecked == true || cbxאות_רביעית_בפועל.IsChecked == true ||
                   cbxאות_רביעית_בפועל_הפוך.IsChecked == true;
        }
        /// <summary>
        /// True when any of the four gematria method boxes is checked.
        /// </summary>
        private bool לחשב_גימטריה()
        {
            return cbxגימטריה.IsChecked == true || cbxגימטריה_סת.IsChecked == true ||
                   cbxגימטריה_רת.IsChecked == true || cbxגימטריה_רת_סת.IsChecked == true;
        }
        /// <summary>
        /// The calculate guard: at least one search kind must be selected. The skip box counts on
        /// its own.
        /// </summary>
        private bool בדיקה_אם_סומן_משהו_לחישוב()
        {
            return חישוב_תיבות() || cbxדילוג.IsChecked == true || לחשב_גימטריה();
        }

        /// <summary>
        /// Hides the panel and sets the shared stop flags on both search classes. The button and
        /// range boxes are re-enabled by the click handler once the running search returns. The
        /// flags stay set until the next calculation clears them.
        /// </summary>
        private void btnעצור_Click(object sender, RoutedEventArgs e)
        {
            spnlמחושבים.Visibility = System.Windows.Visibility.Collapsed;
            חישוב.חיפוש_ממצאים.חישוב_תנך.עצור = true;
            חישוב.חיפוש_ממצאים.חישוב_משנה.עצור = true;
        }
        /// <summary>
        /// אתחול מחושבים
        /// </summary>
        private void אתחול_מחושבים()
        {
            // All six labels are collapsed, whichever one was shown.
            lblתנך_תיבות_מחושב.Visibility = System.Windows.Visibility.Collapsed;
            lblתנך_דילוגים_מחושב.Visibility = System.Windows.Visibility.Collapsed;
            lblתנך_גימטריה_מחושב.Visibility = System.Windows.Visibility.Collapsed;
            lblמשנה_תיבות_מחושב.Visibility = System.Windows.Visibility.Collapsed;
            lblמשנה_דילוגים_מחושב.Visibility = System.Windows.Visibility.Collapsed;
            lblמשנה_גימטריה_מחושב.Visibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// Turns back on the three controls that the calculate click disables.
        /// </summary>
        private void עצירת_חישוב()
        {
            btnחשב.IsEnabled = true;
            numדילוג_התחלה.IsEnabled = true;
            numדילוג_סוף.IsEnabled = true;
        }

        #endregion
        #region אירועי שינויים
        /// <summary>
        /// Checks all eighteen search-kind boxes: the thirteen letter positions, the skip box and
        /// the four gematria boxes. Text sections and radio buttons are left alone.
        /// </summary>
        private void btnבחר_הכל_Click(object sender, RoutedEventArgs e)
        {
            cbxראשי_תיבות.IsChecked = true;
            cbxסופי_תיבות.IsChecked = true;
            cbxרת_סת.IsChecked = true;
            cbxאות_שניה.IsChecked = true;
            cbxאות_שניה_הפוך.IsChecked = true;
            cbxאות_שלישית.IsChecked = true;
            cbxאות_שלישית_הפוך.IsChecked = true;
            cbxאות_שלישית_בפועל.IsChecked = true;
            cbxאות_שלישית_בפועל_הפוך.IsChecked = true;
            cbxאות_רביעית.IsChecked = true;
            cbxאות_רביעית_הפוך.IsChecked = true;
            cbxאות_רביעית_בפועל.IsChecked = true;
            cbxאות_רביעית_בפועל_הפוך.IsChecked = true;
            cbxדילוג.IsChecked = true;
            cbxגימטריה.IsChecked = true;
            cbxגימטריה_סת.IsChecked = true;
            cbxגימטריה_רת.IsChecked = true;
            cbxגימטריה_רת_סת.IsChecked = true;
        }

        /// <summary>
        /// Unchecks the same eighteen boxes, after which the calculate click refuses with the
        /// "choose a type" message until one is checked again.
        /// </summary>
        private void btnבטל_בחירה_Click(object sender, RoutedEventArgs e)
        {
            cbxראשי_תיבות.IsChecked = false;
            cbxסופי_תיבות.IsChecked = false;
            cbxרת_סת.IsChecked = false;
            cbxאות_שניה.IsChecked = false;
            cbxאות_שניה_הפוך.IsChecked = false;
            cbxאות_שלישית.IsChecked = false;
            cbxאות_שלישית_הפוך.IsChecked = false;
            cbxאות_שלישית_בפועל.IsChecked = false;
            cbxאות_שלישית_בפועל_הפוך.IsChecked = false;
            cbxאות_רביעית.IsChecked = false;
            cbxאות_רביעית_הפוך.IsChecked = false;
            cbxאות_רביעית_בפועל.IsChecked = false;
            cbxאות_רביעית_בפועל_הפוך.IsChecked = false;
            cbxדילוג.IsChecked = false;
            cbxגימטריה.IsChecked = false;
            cbxגימטריה_סת.IsChecked = false;
            cbxגימטריה_רת.IsChecked = false;
            cbxגימטריה_רת_סת.IsChecked = false;
        }

        #region כללי
        /// <summary>
        /// Each checkbox handler stores the box state, with indeterminate stored as false, into its
        /// one saved field and calls שמור at once. Every toggle is therefore saved without waiting
        /// for a calculation.
        /// </summary>
        private void cbxראשי_תיבות_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.ראשי_תיבות = cbxראשי_תיבות.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxסופי_תיבות_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.סופי_תיבות = cbxסופי_תיבות.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxרת_סת_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.רת_סת = cbxרת_סת.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שניה_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שניה = cbxאות_שניה.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שניה_הפוך_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שניה_הפוך = cbxאות_שניה_הפוך.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שלישית_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית = cbxאות_שלישית.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שלישית_הפוך_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_הפוך = cbxאות_שלישית_הפוך.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שלישית_בפועל_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_בפועל = cbxאות_שלישית_בפועל.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_שלישית_בפועל_הפוך_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_שלישית_בפועל_הפוך = cbxאות_שלישית_בפועל_הפוך.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_רביעית_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית = cbxאות_רביעית.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_רביעית_הפוך_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_הפוך = cbxאות_רביעית_הפוך.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_רביעית_בפועל_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_בפועל = cbxאות_רביעית_בפועל.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxאות_רביעית_בפועל_הפוך_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.אות_רביעית_בפועל_הפוך = cbxאות_רביעית_בפועל_הפוך.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// The saved skip flag controls whether the skip searches run on the next calculation.
        /// </summary>
        private void cbxדילוג_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.דילוג = cbxדילוג.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// The four gematria handlers save one method flag each. Together they decide whether
        /// לחשב_גימטריה is true.
        /// </summary>
        private void cbxגימטריה_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה = cbxגימטריה.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxגימטריה_רת_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_רת = cbxגימטריה_רת.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxגימטריה_סת_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_סת = cbxגימטריה_סת.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxגימטריה_רת_סת_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.גימטריה_רת_סת = cbxגימטריה_רת_סת.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// Keeps end ≥ start by pushing the end up before saving the start. Example: with the end
        /// at 5, raising the start to 10 sets the end to 10, then saves start 10.
        /// </summary>
        private void numדילוג_התחלה_ValueChanged(object sender, EventArgs e)
        {
            if (numדילוג_סוף.NumValue < numדילוג_התחלה.NumValue)
                numדילוג_סוף.NumValue = numדילוג_התחלה.NumValue;
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.התחלת_דילוג = numדילוג_התחלה.NumValue;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// The mirror rule: lowering the end below the start pulls the start down. Example: with
        /// the start at 8, setting the end to 3 sets the start to 3, then saves end 3.
        /// </summary>
        private void numדילוג_סוף_ValueChanged(object sender, EventArgs e)
        {
            if (numדילוג_סוף.NumValue < numדילוג_התחלה.NumValue)
                numדילוג_התחלה.NumValue = numדילוג_סוף.NumValue;
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.סוף_דילוג = numדילוג_סוף.NumValue;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// Only this button of the pair has a handler here, and its state alone is saved: checked
        /// stores true, unchecked stores false.
        /// </summary>
        private void rbtnכסדרן_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.כסדרן = rbtnכסדרן.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// Saves whether the search stays inside one verse, again taken from one button of the
        /// pair.
        /// </summary>
        private void rbtnבתוך_פסוק_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.חיפוש_בתוך_פסוק = rbtnבתוך_פסוק.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// The word limit is read by the gematria searches through מספר_מילים.
        /// </summary>
        private void numמילים_ValueChanged(object sender, EventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.הגבלת_מילים = numמילים.NumValue;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// The letter limit is read by the gematria searches through מספר_אותיות.
        /// </summary>
        private void numאותיות_ValueChanged(object sender, EventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.הגבלת_אותיות = numאותיות.NumValue;
            מחלקת_בסיס.שמור();
        }
        #endregion
        #region בחירת טקסטים
        /// <summary>
        /// The four text-section handlers save each choice under בחירת_טקסטים_, the same object
        /// אתחול reads back.
        /// </summary>
        private void cbxתורה_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.תורה = cbxתורה.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxנביאים_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.נביאים = cbxנביאים.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        private void cbxכתובים_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.כתובים = cbxכתובים.IsChecked == true;
            מחלקת_בסיס.שמור();
        }

        /// <summary>
        /// Saving the Mishnah choice does not load or unload any text; it only changes which
        /// searches the next calculation runs.
        /// </summary>
        private void cbxמשנה_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            מחלקת_בסיס.קובץ_שמירה.הגדרות_חיפוש_ממצאים.בחירת_טקסטים_.משנה = cbxמשנה.IsChecked == true;
            מחלקת_בסיס.שמור();
        }
        #endregion
        #endregion
    }
}
