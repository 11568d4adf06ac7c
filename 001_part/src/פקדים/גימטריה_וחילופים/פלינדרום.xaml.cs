/*
 * A WPF control that loads a word list and searches it for palindromes built from a chosen number
 * of words. The load button takes one of the built-in word lists or a file picked in a selection
 * dialog and keeps the result in רשימת_מילים. The search button passes that list and the count to
 * חישוב.חישובים_כליים.פלינדרום on a background task and binds the returned strings to the results
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.חלונות_עזר;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים {
    /// <summary>
    /// Interaction logic for פלינדרום.xaml
    /// </summary>
    public partial class פלינדרום : UserControl {
        /// <summary>
        /// Null until a load succeeds; each later load replaces it whole.
        /// </summary>
        private List<string> רשימת_מילים;

        public פלינדרום() {
            InitializeComponent();
        }

        private void btnטען_קובץ_Click(object sender, RoutedEventArgs e) {
            var open_window = new בחירת_טקסט();
            MessageBox.Show("אנא בחר רק אופציות של מילים");
            open_window.ShowDialog();
            if (open_window.אישור) {
                // If the choice is not a word list, the warning is shown and any list loaded
                // before stays.
                string raw_text = "";
                switch (open_window.סוג) {
                    case חישוב.קבועים.סוגי_טקסטים.מילים_תורה_ללא_ניקוד:
                    raw_text = טקסטים.טקסט_מדוייק.רשימה_של_פסוקי_התורה_מדוייק.רשימה.רשימת_מילים_לשורות_טקסט();
                    break;
                    case חישוב.קבועים.סוגי_טקסטים.מילים_תנך:
                    raw_text = טקסטים.תנך.פסוק.תנך().רשימת_מילים_לשורות_טקסט();
                    break;
                    case חישוב.קבועים.סוגי_טקסטים.מילים_משניות:
                    raw_text = טקסטים.משנה.משנה.משניות().רשימת_מילים_לשורות_טקסט();
                    break;
                    case חישוב.קבועים.סוגי_טקסטים.טעינת_קובץ:
                    // Files are decoded as windows-1255, the Hebrew Windows code page.
                    using (StreamReader sr = new StreamReader(open_window.קובץ, Encoding.GetEncoding("windows-1255"))) {
                        raw_text = sr.ReadToEnd();
                    }
                    break;
                    default:
                    MessageBox.Show("אנא בחר רק אופציות של מילים");
                    return;
                }
                // Every source arrives as one text and is split into words by the same extension
                // method.
                רשימת_מילים = raw_text.טקסט_לרשימת_מילים();
            }
        }

        private async void btnחפש_Click(object sender, RoutedEventArgs e) {
            // The button stays disabled while a search runs, so a second search cannot start on
            // top of it.
            btnחפש.IsEnabled = false;
            var results = await חפש_פלינדרום(num_מספר_מילים.NumValue, רשימת_מילים);
            lstתוצאות.ItemsSource = results;
            btnחפש.IsEnabled = true;
        }

        private Task<List<string>> חפש_פלינדרום(int מספר_מילים, List<string> רשימת_מילים) {
            // StartNew runs the search off the UI thread; the await in btnחפש_Click resumes on the
            // UI thread to bind the results.
            return Task.Factory.StartNew(() => חישוב.חישובים_כליים.פלינדרום(מספר_מילים, רשימת_מילים));
        }
    }
}
