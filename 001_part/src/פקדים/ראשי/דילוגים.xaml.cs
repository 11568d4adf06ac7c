/*
 * Search panel that looks for a word, cut down to Hebrew letters, in the letter list of a chosen
 * Torah book or the whole Torah. Each book's letter list is built once and cached in the shared
 * dictionary אותיות_לספרים under its book name. The search runs on a background task. Its progress
 * events are moved to the UI thread for the progress bar, and a static flag on חישוב_דילוגים is
 * what the stop button sets. Every finished search is kept in חיפושים so that a selected result
 * can be shown with its own letters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.טקסטים;
using חישוב_תורני.חישוב;
using Microsoft.Win32;
using static חישוב_תורני.תוספות_למחלקות.טקסט_לקבוע;

namespace חישוב_תורני.פקדים.ראשי
{
    public partial class דילוגים : UserControl
    {
        private List<מידע_אות_דילוג> רשימת_אותיות_מידע;
        private List<תוצאות_דילוגים> חיפושים = new List<תוצאות_דילוגים>();

        public דילוגים()
        {
            InitializeComponent();
            var בחירות_טקסטים = טקסטים.ספרים.ספרי_תורה();
            בחירות_טקסטים.Add("כל התורה");
            coxחיפוש_בטקסטים.ItemsSource = בחירות_טקסטים;
            ctrlרשימת_תוצאות.תוצאה_נבחרה += ctrlרשימת_תוצאות_תוצאה_נבחרה;
            חישוב_דילוגים.התקדמות_חיפוש += חישוב_דילוגים_התקדמות_חיפוש;
        }

        private void חישוב_דילוגים_התקדמות_חיפוש(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                // The sender's text is read as a position in the current letter list, so 500 of
                // 2000 letters sets the bar to 25. BeginInvoke is needed because the search that
                // raises this event runs inside Task.Factory.StartNew.
                double מספר = double.Parse(sender.ToString());
                pbar.Value = מספר * 100 / רשימת_אותיות_מידע.Count;
            }));
        }

        private void ctrlרשימת_תוצאות_תוצאה_נבחרה(object sender, EventArgs e)
        {
            // The table needs the letters of the search that produced this result, so the kept
            // searches are scanned for the one whose results contain it.
            if (sender is תוצאת_דילוג תוצאה)
                tbl.SetTable(חיפושים.Find(חיפוש => חיפוש.תוצאות.Contains(תוצאה)).אותיות, תוצאה);
        }

        private async void btnחפש_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txt.Text) || coxחיפוש_בטקסטים.SelectedItem == null) return;
            string מילה = txt.Text.עברית_בלבד();
            btnחפש.IsEnabled = false;
            רשימת_אותיות_מידע = בחירת_רשימת_אותיות_מידע();
            // Cleared before every search because the stop button leaves it set.
            חישוב_דילוגים.עצירת_חישוב = false;
            var תוצאות =await חפש_דילוגים(מילה, רשימת_אותיות_מידע);
            ctrlרשימת_תוצאות.הצבת_תוצאות(תוצאות);
            חיפושים.Add(תוצאות);
            ctrlרשימת_תוצאות.הצבת_טקסטים(חיפושים);
            btnחפש.IsEnabled = true;
        }

        private Task<תוצאות_דילוגים> חפש_דילוגים(string מילה,List<מידע_אות_דילוג> אותיות)
        {
            return Task.Factory.StartNew(() => חישוב_דילוגים.חיפוש_מילה(מילה, אותיות));
        }

        private List<מידע_אות_דילוג> בחירת_רשימת_אותיות_מידע()
        {
            string ספר = coxחיפוש_בטקסטים.SelectedItem.ToString();
            if (!טקסטים.טקסט_מדוייק.חלוקה_מדוייקת_של_ספרים.אותיות_לספרים.ContainsKey(ספר))
            {
                var חלוקה = טקסטים.טקסט_מדוייק.חלוקה_מדוייקת_של_ספרים.חלוקה(ספר);
                var ספר_תנך = ספר.טקסט_לספר_תנך();
                טקסטים.טקסט_מדוייק.חלוקה_מדוייקת_של_ספרים.אותיות_לספרים
                    .Add(ספר, חישוב_דילוגים.רשימת_מידע_אותיות(חלוקה, ספר_תנך));
                LoggerBL.Log.Debug("פסוק ראשון: {0}",חלוקה[0]);
                LoggerBL.Log.Debug("פסוק אחרון: {0}",חלוקה[חלוקה.Count - 1]);

            }
            return טקסטים.טקסט_מדוייק.חלוקה_מדוייקת_של_ספרים.אותיות_לספרים[ספר];
        }

        private void btnעצור_Click(object sender, RoutedEventArgs e)
        {
            חישוב_דילוגים.עצירת_חישוב = true;
        }
    }
}
