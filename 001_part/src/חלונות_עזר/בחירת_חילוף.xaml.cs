/*
 * Lets the user pick a substitution kind from an official list or an unofficial list, with an
 * optional title. An official kind that זה_סוג_מילוי marks as a fill kind opens a nested
 * בחירת_מילוי dialog modally, and that dialog's fill and digit settings are copied out. The dialog
 * then sets the title, marks itself confirmed and closes. Callers read the properties after
 * ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.תוספות_למחלקות;
using static חישוב_תורני.תוספות_למחלקות.טקסט_לקבוע;
using חישוב_תורני.חישוב.קבועים;
using static חישוב_תורני.תוספות_למחלקות.רשימות;

namespace חישוב_תורני.חלונות_עזר
{
    /// <summary>
    /// Interaction logic for בחירת_חילוף.xaml
    /// </summary>
    public partial class בחירת_חילוף : Window
    {
        public bool אישור { get; private set; } = false;
        public bool זה_רשמי { get; private set; }
        public סוגי_חילופים סוג { get; private set; }
        public סוגי_חילופים_לא_רשמי סוג_לא_רשמי { get; private set; }
        public string סוג_טקסט { get; private set; }
        public string כותרת { get; private set; }
        /// <summary>
        /// Set only when an official fill kind is chosen and the nested dialog is confirmed.
        /// Otherwise it stays null.
        /// </summary>
        public Dictionary<חוקי_מילוי, string> הגדרות_מילוי { get; private set; }
        /// <summary>
        /// Filled under the same conditions as הגדרות_מילוי, so it is null in every other case.
        /// </summary>
        public Dictionary<int, string> הגדרות_ספרות { get; private set; }

        public בחירת_חילוף()
        {
            InitializeComponent();
            lstחילופים.ItemsSource = רשימת_חילופים();
            lstחילופים_לא_רשמי.ItemsSource = רשימת_סוגי_חילופים_לא_רשמי();
            LoggerBL.Log.Debug("בחירת חילוף - חלון");
        }

        private void btnאישור_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstחילופים.SelectedItem != null || lstחילופים_לא_רשמי.SelectedItem != null)
                {
                    if (lstחילופים.SelectedItem != null)
                    {
                        סוג_טקסט = lstחילופים.SelectedItem.ToString();
                        סוג = טקסט_לסוג_חילוף(סוג_טקסט);

                        // ShowDialog blocks this handler until the nested window closes, so the
                        // settings below can be read right after it.
                        if (טקסט_לקבוע.זה_סוג_מילוי(סוג))
                        {
                            LoggerBL.Log.Debug("חילוף = סוג מילוי");
                            var חלון_מילוי = new בחירת_מילוי();
                            חלון_מילוי.ShowDialog();
                            // If the nested dialog is not confirmed, both settings dictionaries
                            // stay null but this dialog still confirms the chosen kind. Callers
                            // must therefore allow for null settings even with a fill kind.
                            if (חלון_מילוי.אישור)
                            {
                                הגדרות_מילוי = חלון_מילוי.הגדרות_מילוי;
                                הגדרות_ספרות = חלון_מילוי.הגדרות_ספרות;
                                LoggerBL.Log.Debug("בחירת חילוף (מילוי): סוג- {0}, כותרת- {1}", סוג_טקסט, כותרת);
                            }
                        }
                        // Set for every official choice, whether or not it is a fill kind.
                        זה_רשמי = true;
                    }
                    else if (lstחילופים_לא_רשמי.SelectedItem != null)
                    {
                        סוג_טקסט = lstחילופים_לא_רשמי.SelectedItem.ToString();
                        סוג_לא_רשמי = טקסט_לסוג_חילוף_לא_רשמי(סוג_טקסט);
                    }
                    // A blank title falls back to the selected item's text.
                    כותרת = (txtכותרת.Text != "") ? txtכותרת.Text : סוג_טקסט;
                    אישור = true;
                    LoggerBL.Log.Debug("בחירת חילוף: סוג- {0}, כותרת- {1}", סוג_טקסט, כותרת);
                    Close();
                }
                else
                    MessageBox.Show("אנא בחר סוג חילוף", "סוג חילוף לא נבחר", MessageBoxButton.OK, MessageBoxImage.Warning);

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אישור בחירת חילוף");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Closes without setting anything, so אישור stays false and the settings stay null.
        /// </summary>
        private void btnביטול_Click(object sender, RoutedEventArgs e)
        {
            LoggerBL.Log.Debug("בחירת חילוף - ביטול");
            Close();
        }
    }
}
