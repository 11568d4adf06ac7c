/*
 * A WPF control whose button handler reads the text box and fills the list control with the
 * strings from צירופים_למילה, each passed through אותיות_סופיות_רק_בסוף. Exceptions are logged as
 * fatal and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for צירופים.xaml
    /// </summary>
    public partial class צירופים : UserControl
    {
        public צירופים()
        {
            InitializeComponent();
        }

        private void btnבדיקה_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var מילה = txtצירופים.Text.עברית_בלבד();

                // The 2 to 9 bound applies to the string returned by עברית_בלבד, not to the raw
                // text; a result of one character is rejected with a warning and the list is left
                // as it was.
                if (מילה.Length < 2 || מילה.Length > 9)
                {
                    MessageBox.Show("נא לרשום מילה בין 2 ל-9 אותיות", "מילה לא מתאימה", MessageBoxButton.OK, MessageBoxImage.Warning);
                    LoggerBL.Log.Debug("נבחרה מילה לצירופים באורך מוטעה. מילה: {0}, אורך: {1}", מילה, מילה.Length);
                    return;
                }

                btnבדיקה.IsEnabled = false;
                LoggerBL.Log.Debug("מילה לצירופים מילה: {0}, אורך: {1}", מילה, מילה.Length);

                var צירופים = new List<string>();
                foreach (var צירוף in מילה.צירופים_למילה())
                    צירופים.Add(צירוף.אותיות_סופיות_רק_בסוף());

                // The list is complete before it is assigned, so an exception while it is built
                // leaves the previous results showing.
                רשימה.ItemsSource = צירופים;
                btnבדיקה.IsEnabled = true;
            }
            catch (Exception exc)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן בדיקת צירופים");
                LoggerBL.Log.Fatal(exc);
                // Re-enabled here as well, since an exception while the list is built would otherwise leave
                // the button disabled.
                btnבדיקה.IsEnabled = true;
            }
        }
    }
}
