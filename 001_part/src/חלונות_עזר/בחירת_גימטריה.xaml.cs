/*
 * Lets the user pick one gematria kind from either the official list or the unofficial list, and
 * give it an optional title. On confirm, the selected item's text is converted back to the
 * matching enum, and the dialog records which list the choice came from before closing itself.
 * Callers read the properties after ShowDialog returns and should check אישור first, because the
 * other values keep their defaults on cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using static חישוב_תורני.תוספות_למחלקות.טקסט_לקבוע;
using חישוב_תורני.חישוב.קבועים;
using static חישוב_תורני.תוספות_למחלקות.רשימות;

namespace חישוב_תורני.חלונות_עזר
{
    /// <summary>
    /// Interaction logic for בחירת_גימטריה.xaml
    /// </summary>
    public partial class בחירת_גימטריה : Window
    {
        /// <summary>
        /// Becomes true only on a successful confirm. Cancelling or closing the window any other
        /// way leaves it false.
        /// </summary>
        public bool אישור { get; private set; } = false;
        /// <summary>
        /// Stays false when the choice came from the unofficial list. In that case the choice is
        /// held in סוג_לא_רשמי and סוג keeps its default value.
        /// </summary>
        public bool זה_רשמי { get; private set; }
        public סוגי_גימטריה סוג { get; private set; }
        public סוגי_גימטריה_לא_רשמי סוג_לא_רשמי { get; private set; }
        public string סוג_טקסט { get; private set; }
        public string כותרת { get; private set; }

        public בחירת_גימטריה()
        {
            InitializeComponent();
            // Both lists are filled once, here. On confirm, the selected item's ToString text is
            // parsed back into the enum.
            lstגימטריות.ItemsSource = רשימת_גימטריות();
            lstגימטריות_לא_רשמי.ItemsSource = רשימת_סוגי_גימטריות_לא_רשמי();

            LoggerBL.Log.Debug("בחירת גימטריה - חלון");
        }

        private void btnאישור_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstגימטריות.SelectedItem != null || lstגימטריות_לא_רשמי.SelectedItem != null)
                {
                    // If both lists have a selection, the official one wins and the unofficial
                    // selection is ignored.
                    if (lstגימטריות.SelectedItem != null)
                    {
                        סוג_טקסט = lstגימטריות.SelectedItem.ToString();
                        סוג = טקסט_לסוג_גימטריה(סוג_טקסט);
                        זה_רשמי = true;
                    }
                    else if (lstגימטריות_לא_רשמי.SelectedItem != null)
                    {
                        סוג_טקסט = lstגימטריות_לא_רשמי.SelectedItem.ToString();
                        סוג_לא_רשמי = טקסט_לסוג_גימטריה_לא_רשמי(סוג_טקסט);
                    }

                    // A blank title falls back to the selected item's text, so leaving the box
                    // empty makes כותרת equal סוג_טקסט.
                    כותרת = (txtכותרת.Text != "") ? txtכותרת.Text : סוג_טקסט;

                    אישור = true;
                    LoggerBL.Log.Debug("בחירת גימטריה: סוג- {0}, כותרת- {1}", סוג_טקסט, כותרת);
                    Close();

                }
                else
                    MessageBox.Show("אנא בחר סוג גימטריה", "סוג גימטריה לא נבחרה", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception ex)
            {
                // An exception thrown before אישור is set leaves it false and keeps the window
                // open.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אישור בחירת גימטריה");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnביטול_Click(object sender, RoutedEventArgs e)
        {
            LoggerBL.Log.Debug("בחירת גימטריה - ביטול");
            this.Close();
        }
    }
}
