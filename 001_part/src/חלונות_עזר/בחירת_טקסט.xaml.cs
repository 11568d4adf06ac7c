/*
 * Chooses the text source through radio buttons that share one Checked handler, which maps each
 * button to a סוגי_טקסטים value. The file-loading option also enables a picker that stores a .txt
 * path. Confirm sets אישור and closes, and callers then read סוג and, for the file option, קובץ.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.חלונות_עזר
{
    /// <summary>
    /// Interaction logic for בחירת_טקסט.xaml
    /// </summary>
    public partial class בחירת_טקסט : Window
    {
        public bool אישור { get; private set; }
        public סוגי_טקסטים סוג { get; private set; }
        /// <summary>
        /// Holds the path picked in the file dialog and stays null until a pick succeeds. The
        /// public setter lets callers assign it directly.
        /// </summary>
        public string קובץ { get; set; }

        public בחירת_טקסט()
        {
            InitializeComponent();
            LoggerBL.Log.Debug("בחירת טקסט - חלון");
        }

        private void btnטעינת_קובץ_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Filter = "קבצי טקסט (.txt)|*.txt";

                // ShowDialog returns bool?, so a cancelled picker and a null result are treated
                // the same way. Either one keeps any path chosen earlier.
                if (dlg.ShowDialog() == true)
                {
                    קובץ = dlg.FileName;
                    LoggerBL.Log.Fatal("קובץ נבחר: {0}", קובץ);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן בחירת קובץ טקסט");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnאישור_Click(object sender, RoutedEventArgs e)
        {
            LoggerBL.Log.Debug("בחירת טקסט: סוג- {0}", סוג);

            אישור = true;
            Close();
        }

        private void btnביטול_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This single handler serves every radio button and tells them apart only by their Name.
        /// </summary>
        private void rbtnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checking any radio button makes confirm available.
                btnאישור.IsEnabled = true;

                RadioButton rbtn = sender as RadioButton;
                if (rbtn.Name == "rbtnטעינת_קובץ")
                {
                    btnטעינת_קובץ.IsEnabled = true;
                    סוג = סוגי_טקסטים.טעינת_קובץ;
                }
                else
                {
                    // The name with its first four characters ("rbtn") removed must match an enum
                    // member exactly. A button named "rbtn" plus a member name maps to that
                    // member. A mismatch makes Enum.Parse throw, and the catch below leaves סוג
                    // unchanged.
                    סוג = (סוגי_טקסטים)Enum.Parse(typeof(סוגי_טקסטים), rbtn.Name.Substring(4));
                    // Switching away from the file option disables the picker but keeps any
                    // previously chosen קובץ.
                    btnטעינת_קובץ.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי סוג טקסט בחלון בחירת טקסט");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
