/*
 * Builds one record per verse number from the פסוקי_בינו and פסוק_מול_שנה sources and keeps them
 * all in כל_הפסוקים. The list shows a chosen slice through the bound collection רשימת_פסוקים, and
 * the two 1-based range pickers are corrected whenever the end falls below the start. The straight
 * and reverse buttons refill the list in ascending or descending order and record that order in
 * ישר, which the info-only button reuses. Selecting a row writes its fields to the detail text
 * box.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Windows;

namespace חישוב_תורני.מידע_והסברים
{
    /// <summary>
    /// Interaction logic for טבלת_פסוקי_בינו.xaml
    /// </summary>
    public partial class טבלת_פסוקי_בינו : Window
    {
        /// <summary>
        /// This is the number of records built and the upper bound of both range pickers, so record
        /// numbers run from 1 to this value.
        /// </summary>
        private const int מספר_פסוקים_בתורה = 5845;

        /// <summary>
        /// Records are stored in number order, so record n sits at index n - 1, and the range
        /// buttons index into this list.
        /// </summary>
        private List<מחלקות_בסיס.אובייקטי_עזר.חומש_בינו> כל_הפסוקים;

        /// <summary>
        /// This is the list's ItemsSource, so clearing and refilling it updates the list through
        /// collection notifications.
        /// </summary>
        private ObservableCollection<
            מחלקות_בסיס.אובייקטי_עזר.חומש_בינו
            > רשימת_פסוקים;

        /// <summary>
        /// True after the straight button and false after the reverse one; the info-only button
        /// reads it to keep the same order.
        /// </summary>
        private bool ישר = true;

        public טבלת_פסוקי_בינו()
        {
            InitializeComponent();
            numמספר_התחלתי.Minimum = 1;
            numמספר_התחלתי.Maximum = מספר_פסוקים_בתורה;
            numמספר_סופי.Minimum = 1;
            numמספר_סופי.Maximum = מספר_פסוקים_בתורה;
            numמספר_סופי.NumValue = מספר_פסוקים_בתורה;
            numמספר_התחלתי.NumValue = 1;
            אתחול_טבלה();
        }

        private void אתחול_טבלה()
        {
            try
            {
                כל_הפסוקים = new List<
                    מחלקות_בסיס.אובייקטי_עזר.חומש_בינו>();
                רשימת_פסוקים = new ObservableCollection<
                    מחלקות_בסיס.אובייקטי_עזר.חומש_בינו>();
                // The collection is bound before filling, so each Add below appears in the list,
                // and at first it shows every record in ascending order.
                lst.ItemsSource = רשימת_פסוקים;

                var שנה = new טקסטים.חומש_בינו.פסוק_מול_שנה();
                var פסוקי = new טקסטים.חומש_בינו.פסוקי_בינו();
                for (int i = 0; i < מספר_פסוקים_בתורה; i++)
                {
                    var מספר = i + 1;
                    var בינו = פסוקי.פסוק_בינו(מספר);
                    var חדש = new מחלקות_בסיס.אובייקטי_עזר.חומש_בינו();
                    חדש.מספר = מספר;
                    // Counts down from the end: i = 0 gives the maximum, and the last i gives 1.
                    חדש.מספר_הפוך = מספר_פסוקים_בתורה - i;
                    חדש.פסוק = בינו.פסוק;
                    חדש.מקור = בינו.מקור;
                    חדש.פרשה = בינו.פרשיות;
                    חדש.שנה = שנה.מידע_על_השנה(מספר);
                    // The same object goes into both collections, so later refills reuse these
                    // records instead of rebuilding them.
                    רשימת_פסוקים.Add(חדש);
                    כל_הפסוקים.Add(חדש);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so the window still opens with whatever
                // records were added before the error.
                LoggerBL.Log.Fatal(
                    "שגיאה התרחשה בזמן אתחול טבלת חומש בינו");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnהצג_ישר_Click(object sender, EventArgs e)
        {
            try
            {
                ישר = true;

                var התחלתי = numמספר_התחלתי.NumValue;
                var סופי = numמספר_סופי.NumValue;

                LoggerBL.Log.Debug("טווח פסוקי חומש בינו {0} - {1}",
                    התחלתי, סופי);

                רשימת_פסוקים.Clear();
                // Converts 1-based numbers to indexes: for 3 to 5, i runs from 2 to 4 and adds
                // records 3, 4 and 5.
                for (int i = התחלתי - 1; i < סופי; i++)
                    רשימת_פסוקים.Add(כל_הפסוקים[i]);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(
                    "שגיאה התרחשה בזמן הצגת טווח פסוקי חומש בינו");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnהצג_הפוך_Click(object sender, EventArgs e)
        {
            try
            {
                ישר = false;

                var התחלתי = numמספר_התחלתי.NumValue;
                var סופי = numמספר_סופי.NumValue;

                LoggerBL.Log.Debug(
                    "טווח פסוקי חומש בינו (הפוך) {0} - {1}",
                    התחלתי, סופי);

                רשימת_פסוקים.Clear();
                // Walks from the end down to the start and subtracts one on access: for 3 to 5 it
                // adds records 5, 4 and 3.
                for (int i = סופי; i >= התחלתי; i--)
                    רשימת_פסוקים.Add(כל_הפסוקים[i - 1]);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(
                    "שגיאה התרחשה בזמן הצגת טווח הפוך פסוקי חומש בינו");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnהצג_פסוקים_עם_מידע_Click(object sender, EventArgs e)
        {
            try
            {
                var התחלתי = numמספר_התחלתי.NumValue;
                var סופי = numמספר_סופי.NumValue;

                LoggerBL.Log.Debug(
                    "טווח פסוקי חומש בינו עם מידע {0} - {1}",
                    התחלתי, סופי);

                רשימת_פסוקים.Clear();

                // Keeps the order of the last straight or reverse view and skips records whose שנה
                // is the "אין מידע" text.
                if (ישר)
                {
                    LoggerBL.Log.Debug("פסוקי חומש בינו - מידע - ישר");
                    for (int i = התחלתי - 1; i < סופי; i++)
                        if (כל_הפסוקים[i].שנה != "אין מידע")
                            רשימת_פסוקים.Add(כל_הפסוקים[i]);
                }
                else
                {
                    LoggerBL.Log.Debug("פסוקי חומש בינו - מידע - הפוך");
                    for (int i = סופי; i >= התחלתי; i--)
                        if (כל_הפסוקים[i - 1].שנה != "אין מידע")
                            רשימת_פסוקים.Add(כל_הפסוקים[i - 1]);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(
                    "שגיאה התרחשה בזמן הצגת פסוקי חומש בינו עם מידע");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void lst_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the list can leave nothing selected, so a null item is ignored.
                if (lst.SelectedItem != null)
                {
                    var sb = new StringBuilder();
                    var בחר = lst.SelectedItem
                        as מחלקות_בסיס.אובייקטי_עזר.חומש_בינו;

                    // The detail text lists the numbers, source and פרשה first, then the verse and
                    // the שנה text after blank lines.
                    sb.AppendFormat("מספר: {0}\n", בחר.מספר);
                    sb.AppendFormat("מספר הפוך: {0}\n", בחר.מספר_הפוך);
                    sb.AppendFormat("מקור: {0}\n", בחר.מקור);
                    sb.AppendFormat(
                        "פרשה פתוחה / סתומה: {0}\n\n", בחר.פרשה);
                    sb.AppendFormat("פסוק: \n{0}\n\n", בחר.פסוק);
                    sb.AppendFormat("מידע: \n{0}", בחר.שנה);

                    txtמידע_מלא.Text = sb.ToString();
                    LoggerBL.Log.Debug(
                        "חומש בינו - שורה מספר: {0}, " +
                        "מספר פסוק: {1} מקור: {2}",
                        lst.SelectedIndex, בחר.מספר, בחר.מקור);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(
                    "שגיאה התרחשה בזמן בחירת שורה - חומש בינו");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnהורדת_המאמר_המלא_Click(
            object sender, RoutedEventArgs e)
        {
            var כתובת = "https://files.example/" +
                "article/view";

            // Hands the fixed address to Process.Start to open the full article outside the
            // application.
            Process.Start(כתובת);
        }

        private void numמספר_סופי_ValueChanged(object sender, EventArgs e)
        {
            if (numמספר_סופי == null)
                return;
            // Raises the end to the start, so an end of 10 with a start of 20 becomes 20.
            if (numמספר_סופי.NumValue < numמספר_התחלתי.NumValue)
                numמספר_סופי.NumValue = numמספר_התחלתי.NumValue;
        }

        private void numמספר_התחלתי_ValueChanged(
            object sender, EventArgs e)
        {
            if (numמספר_סופי == null)
                return;
            // Lowers the start to the end instead, so a start of 20 with an end of 10 becomes 10.
            if (numמספר_סופי.NumValue < numמספר_התחלתי.NumValue)
                numמספר_התחלתי.NumValue = numמספר_סופי.NumValue;
        }
    }
}
