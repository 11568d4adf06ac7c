/*
 * Connects ctrlהגדרות to two result controls, תוצאות_תנך and תוצאות_משנה, and to a skip grid,
 * ctrlטבלת_דילוג. After construction, אתחול stores the base object, subscribes six completion
 * handlers, initializes ctrlהגדרות, then hooks and initializes both result controls. Each
 * completion handler hands the finished list of ממצא to one result control, together with the
 * matching result type. Clicking a table row in either result control fills the text boxes and the
 * skip grid from the clicked finding.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.פקדים.ראשי
{
    /// <summary>
    /// Interaction logic for חיפוש_ממצאים.xaml
    /// </summary>
    public partial class חיפוש_ממצאים : UserControl
    {
        public חישוב_תורני.מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }

        public חיפוש_ממצאים()
        {
            InitializeComponent();
        }

        public void אתחול(חישוב_תורני.מחלקות_בסיס.בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;

            // These subscriptions are not guarded, so calling אתחול a second time would attach
            // every handler again and deliver each result twice.
            ctrlהגדרות.סיום_תנך_תיבות += ctrlהגדרות_סיום_תנך_תיבות;
            ctrlהגדרות.סיום_תנך_דילוגים += ctrlהגדרות_סיום_תנך_דילוגים;
            ctrlהגדרות.סיום_תנך_גימטריה += ctrlהגדרות_סיום_תנך_גימטריה;
            ctrlהגדרות.סיום_משנה_תיבות += ctrlהגדרות_סיום_משנה_תיבות;
            ctrlהגדרות.סיום_משנה_דילוגים += ctrlהגדרות_סיום_משנה_דילוגים;
            ctrlהגדרות.סיום_משנה_גימטריה += ctrlהגדרות_סיום_משנה_גימטריה;

            ctrlהגדרות.אתחול(מחלקת_בסיס);

            תוצאות_תנך.לחיצה_על_טבלה += לחיצה_על_טבלה;
            תוצאות_משנה.לחיצה_על_טבלה += לחיצה_על_טבלה;

            תוצאות_תנך.אתחול();
            תוצאות_משנה.אתחול();
        }

        private void לחיצה_על_טבלה(object sender, EventArgs e)
        {
            // The clicked finding arrives as the sender, not in e, and the 'as' cast gives null
            // when the sender is not a ממצא.
            var ממצא_ = sender as ממצא;

            txtמקור_חיפוש_ממצאים.Text = ממצא_.מקור;
            txtטקסט_נבחר_חיפוש_ממצאים.Text = ממצא_.טקסט;
            txtמילים.Text = ממצא_.מילים;
            // The skip grid is rebuilt from the finding's words, its fixed result type, its skip
            // and the searched word.
            ctrlטבלת_דילוג.שינוי_טבלת_דילוג(ממצא_.מילים, ממצא_.סוג_תוצאה_קבוע, ממצא_.דילוג, ctrlהגדרות.מילת_חיפוש);
        }

        private void ctrlהגדרות_סיום_תנך_תיבות(object sender, EventArgs e)
        {
            // The result list travels as the event sender, so the cast passes null to סיום_חישוב
            // if the sender is any other type.
            תוצאות_תנך.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.תיבות);
        }

        private void ctrlהגדרות_סיום_תנך_דילוגים(object sender, EventArgs e)
        {
            תוצאות_תנך.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.דילוג);
        }

        private void ctrlהגדרות_סיום_תנך_גימטריה(object sender, EventArgs e)
        {
            תוצאות_תנך.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.גימטריה);
        }

        private void ctrlהגדרות_סיום_משנה_תיבות(object sender, EventArgs e)
        {
            תוצאות_משנה.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.תיבות);
        }

        private void ctrlהגדרות_סיום_משנה_דילוגים(object sender, EventArgs e)
        {
            תוצאות_משנה.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.דילוג);
        }

        private void ctrlהגדרות_סיום_משנה_גימטריה(object sender, EventArgs e)
        {
            תוצאות_משנה.סיום_חישוב(sender as List<ממצא>, סוג_תוצאה_חיפוש_ממצאים.גימטריה);
        }

        /// <summary>
        /// Only ctrlהגדרות reloads its texts; the result controls and the skip grid are left as
        /// they are.
        /// </summary>
        internal void טעינת_טקסטים()
        {
            ctrlהגדרות.טעינת_טקסטים();
        }
    }
}
