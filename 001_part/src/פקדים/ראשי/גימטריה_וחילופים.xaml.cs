/*
 * Main calculation panel that gives one shared base object to its child controls and refreshes
 * them all from one input text. אתחול must run after construction: it stores the base object,
 * initializes each child, sends three events (text change, verse-number end, fill-setting change)
 * to one handler and restores the saved tab selections. The handler turns digits into Hebrew
 * letters, computes the plain value with רגיל and passes the text, calculation type and value to
 * the children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;
using static חישוב_תורני.חישוב.חישוב_גימטריה;

namespace חישוב_תורני.פקדים.ראשי
{
    public partial class גימטריה_וחילופים : UserControl
    {
        #region מחלקת בסיס
        public מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }
        #endregion

        public גימטריה_וחילופים()
        {
            InitializeComponent();
        }

        #region אתחול
        public void אתחול(מחלקות_בסיס.בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;

            ctrlטקסט_לחישוב.אתחול(מחלקת_בסיס);
            ctrlטקסט_לחישוב.שינוי_טקסט += ctrlטקסט_לחישוב_שינוי_טקסט;

            ctrlגימטריה_מורחבת.אתחול(מחלקת_בסיס);

            ctrlחילופים.אתחול(מחלקת_בסיס);

            ctrlמספר_פסוק_בתורה.סיום_חישוב += ctrlטקסט_לחישוב_שינוי_טקסט;
            ctrlמספר_פסוק_בתורה.אתחול(מחלקת_בסיס);
            ctrlמספר_אות_ומילה_בתורה.אתחול();

            ctrlהגדרות_מילוי.אתחול(מחלקת_בסיס);
            ctrlהגדרות_מילוי.שינוי_הגדרת_מילוי += ctrlטקסט_לחישוב_שינוי_טקסט;

            ctrlהגדרות.אתחול(מחלקת_בסיס);

            ctrlחיבורים.אתחול(מחלקת_בסיס);

            ctrlגימטריה_דומה.אתחול(מחלקת_בסיס);

            tebמספרי_פסוק_והגדרות_מילוי.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.מספרי_פסוק_הגדרות_מילוי;
            tabחילופים_והגדרות.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.חילופים_הגדרות;
        }
        #endregion

        #region פונקציות אירועים
        private void ctrlטקסט_לחישוב_שינוי_טקסט(object sender, EventArgs e)
        {
            try
            {
                // A string[] sender carries the text at index 0 and the calculation type at index
                // 1; any other sender reads both from ctrlטקסט_לחישוב.
                string[] נתונים = sender is string[] ? (string[]) sender :
                    new[] {ctrlטקסט_לחישוב.טקסט_לחישוב_מקורי, ctrlטקסט_לחישוב.סוג_חישוב};
                // A null text falls back to the control's original text, then to an empty string,
                // so no child receives null.
                string טקסט = נתונים[0] ?? ctrlטקסט_לחישוב.טקסט_לחישוב_מקורי ?? "";
                טקסט = טקסט.טקסט_עם_מספרים_לעברית(מחלקת_בסיס.קובץ_שמירה.הגדרות_ספרות);
                var גימטריה = רגיל(טקסט, false, false);
                ctrlגימטריה_מורחבת.חישוב_והצבה(טקסט);
                ctrlחיבורים.חישוב_והצבה(טקסט);
                ctrlחילופים.חישוב_והצבה(טקסט);
                ctrlגימטריה_מורחבת.הצבת_סוג_חישוב(נתונים[1]);
                ctrlמספר_אות_ומילה_בתורה.הכנס_מספר(גימטריה);
                ctrlגימטריה_דומה.בדוק(טקסט);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failing child skips the updates after
                // it but the error does not escape the event.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן ctrlטקסט_לחישוב_שינוי_טקסט");
                LoggerBL.Log.Fatal(ex);
            }
        }
        #endregion
    }
}
