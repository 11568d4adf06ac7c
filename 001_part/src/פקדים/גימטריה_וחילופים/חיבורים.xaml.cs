/*
 * A WPF user control that shows combined numeric values computed from a text and can mark those
 * numbers by color. The host calls אתחול with the base object before חישוב_והצבה, because that
 * method reads its settings from מחלקת_בסיס.קובץ_שמירה; if it runs first, the resulting
 * NullReferenceException is caught and logged. חישוב_והצבה gets a dictionary keyed by
 * קבועים.סוגי_גימטריה from חישוב_גימטריה.חשב_חיבורים and writes each value into its label. Then,
 * if coloring is on and saved numbers exist, it passes them to each label's בדיקת_סימון.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.חישוב;
using חישוב_תורני.תוספות_למחלקות;
using קבועים = חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for חיבורים.xaml
    /// </summary>
    public partial class חיבורים : UserControl
    {
        /// <summary>
        /// Holds the shared base object set by אתחול; it is null until then.
        /// </summary>
        public בסיס מחלקת_בסיס { get; set; }

        public חיבורים()
        {
            InitializeComponent();
        }

        public void אתחול(בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;
        }

        public void חישוב_והצבה(string טקסט)
        {
            try
            {
                // When this calculation is off in the saved settings, the method returns before
                // touching any label, so the labels keep the text they already had.
                if (מחלקת_בסיס.קובץ_שמירה.חישובים.חיבורים == false)
                    return;

                // Each lookup below throws KeyNotFoundException if the dictionary lacks its key.
                // The catch below then logs it, so labels set before the missing key show new
                // values and the rest keep old ones.
                Dictionary<קבועים.סוגי_גימטריה, int> חיבורים = חישוב_גימטריה.חשב_חיבורים(טקסט);

                lblNumרגיל_ומשולש.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ומשולש].ToString();
                lblNumרגיל_ריבוע_משולש.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ריבוע_משולש].ToString();
                lblNumרגיל_ומסתתר.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ומסתתר].ToString();
                lblNumרגיל_ומילוי.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ומילוי].ToString();
                lblNumלפני_פר_ואחרי.Text = חיבורים[קבועים.סוגי_גימטריה.לפני_פר_אחרי].ToString();
                lblNumגדול_ומילוי.Text = חיבורים[קבועים.סוגי_גימטריה.גדול_ומילוי].ToString();
                lblNumגדול_ומסתתר.Text = חיבורים[קבועים.סוגי_גימטריה.גדול_ומסתתר].ToString();
                lblNumגדול_ומשולש.Text = חיבורים[קבועים.סוגי_גימטריה.גדול_ומשולש].ToString();
                lblNumגדול_וריבוע.Text = חיבורים[קבועים.סוגי_גימטריה.גדול_וריבוע].ToString();
                lblNumרגיל_ואת_בש.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ואת_בש].ToString();
                lblNumרגיל_ואיק_בכר.Text = חיבורים[קבועים.סוגי_גימטריה.רגיל_ואיק_בכר].ToString();
                lblNumאיק_בכר_פחות_רגיל.Text = חיבורים[קבועים.סוגי_גימטריה.איק_בכר_פחות_רגיל].ToString();
                lblNumמשולש_פחות_רגיל.Text = חיבורים[קבועים.סוגי_גימטריה.משולש_פחות_רגיל].ToString();
                lblNumריבוע_פחות_רגיל.Text = חיבורים[קבועים.סוגי_גימטריה.ריבוע_פחות_רגיל].ToString();
                lblNumאחרי_פחות_רגיל.Text = חיבורים[קבועים.סוגי_גימטריה.אחרי_פחות_רגיל].ToString();
                lblNumהפרש_משולש_וריבוע.Text = חיבורים[קבועים.סוגי_גימטריה.הפרש_משולש_וריבוע].ToString();
                lblNumראשי_תיבות_וסופי_תיבות.Text = חיבורים[קבועים.סוגי_גימטריה.ראשי_תיבות_וסופי_תיבות].ToString();
                lblNumפנים_מילה.Text = חיבורים[קבועים.סוגי_גימטריה.פנים_מילה].ToString();

                // With coloring off, the labels show their new numbers but no marking pass runs.
                if (מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מספר == false)
                    return;

                מחלקות_בסיס.מחלקות_שמירה.צבע_יחודי<int> מספרים = מחלקת_בסיס.קובץ_שמירה.צבע_מספרים;
                // An empty saved set skips marking, so the labels keep whatever marking they
                // already have.
                if (מספרים.ערכים.Count > 0)
                {
                    lblNumרגיל_ומשולש.בדיקת_סימון(מספרים);
                    lblNumרגיל_ריבוע_משולש.בדיקת_סימון(מספרים);
                    lblNumרגיל_ומסתתר.בדיקת_סימון(מספרים);
                    lblNumרגיל_ומילוי.בדיקת_סימון(מספרים);
                    lblNumלפני_פר_ואחרי.בדיקת_סימון(מספרים);
                    lblNumגדול_ומילוי.בדיקת_סימון(מספרים);
                    lblNumגדול_ומסתתר.בדיקת_סימון(מספרים);
                    lblNumגדול_ומשולש.בדיקת_סימון(מספרים);
                    lblNumגדול_וריבוע.בדיקת_סימון(מספרים);
                    lblNumרגיל_ואת_בש.בדיקת_סימון(מספרים);
                    lblNumרגיל_ואיק_בכר.בדיקת_סימון(מספרים);
                    lblNumאיק_בכר_פחות_רגיל.בדיקת_סימון(מספרים);
                    lblNumמשולש_פחות_רגיל.בדיקת_סימון(מספרים);
                    lblNumריבוע_פחות_רגיל.בדיקת_סימון(מספרים);
                    lblNumאחרי_פחות_רגיל.בדיקת_סימון(מספרים);
                    lblNumהפרש_משולש_וריבוע.בדיקת_סימון(מספרים);
                    lblNumראשי_תיבות_וסופי_תיבות.בדיקת_סימון(מספרים);
                    lblNumפנים_מילה.בדיקת_סימון(מספרים);
                }
            }
            catch (Exception error)
            {
                // Errors are only logged, not rethrown, so the caller gets no sign that the update
                // failed.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חישוב והצבת חיבורים");
                LoggerBL.Log.Fatal(error);
            }
        }
    }
}
