/*
 * Lets the user pick a source text, build a list of gematria and letter-substitution calculations,
 * and export the results either to a folder of text files or to an Excel workbook. Choosing a
 * source fills two shared fields: טקסט, the whole text as one string, and טקסטים, its units as an
 * array. Each calculation confirmed in a dialog becomes a שורה_לייצוא_קובץ in שורות, which the
 * list box shows. The handlers enable controls one step at a time: output type once a source is
 * set, calculation buttons once an output type is checked, then the file name once rows exist, and
 * export once a name is typed. Export runs on a background task: text output writes one file per
 * substitution row, with one transformed line per line of טקסט, while Excel output builds a table
 * with one row per entry of טקסטים and one column per calculation.
 */
using ExportToExcel;
using LoggerBL;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.חישוב;
using חישוב_תורני.חלונות_עזר;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;
using קבועים = חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for חישוב_לקובץ.xaml
    /// </summary>
    public partial class חישוב_לקובץ : UserControl
    {
        /// <summary>
        /// Whole source text; the text export splits it into lines and transforms each line.
        /// </summary>
        string טקסט;
        /// <summary>
        /// Source units that become Excel rows, one per entry: distinct words for word sources,
        /// each verse or mishnah for the list sources, and each nonempty line for a loaded file.
        /// </summary>
        string[] טקסטים;

        /// <summary>
        /// Calculations chosen for export, bound to lstשורות so adds and removals show at once;
        /// both export methods read it.
        /// </summary>
        ObservableCollection<שורה_לייצוא_קובץ> שורות = new ObservableCollection<שורה_לייצוא_קובץ>();

        public חישוב_לקובץ()
        {
            InitializeComponent();

            lstשורות.ItemsSource = שורות;
        }
        /// <summary>
        /// Shows the source dialog modally and, on confirmation, fills טקסט and טקסטים according to
        /// the chosen kind; a failure here is only logged, not shown to the user.
        /// </summary>
        private void btnבחירת_טקסט_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                בחירת_טקסט חלון = new בחירת_טקסט();
                חלון.ShowDialog();

                if (חלון.אישור)
                {
                    switch (חלון.סוג)
                    {
                        // Word sources build the joined text first, then split it into words and
                        // drop repeats with Distinct, so a word that occurs many times becomes a
                        // single Excel row.
                        case קבועים.סוגי_טקסטים.מילים_תורה_ללא_ניקוד:
                            טקסט = חישוב_תורני.טקסטים.טקסט_מדוייק.רשימה_של_פסוקי_התורה_מדוייק.רשימה.רשימת_מילים_לשורות_טקסט();
                            טקסטים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
                            break;
                        case קבועים.סוגי_טקסטים.מילים_תורה_כולל_ניקוד:
                            טקסט = חישוב_תורני.טקסטים.תנך.פסוק.תורה().רשימת_מילים_לשורות_טקסט();
                            טקסטים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
                            break;
                        // Verse sources work the other way round: the list itself becomes טקסטים
                        // with repeats kept, and it is joined into טקסט for the text export.
                        case קבועים.סוגי_טקסטים.פסוקי_התורה_ללא_ניקוד:
                            טקסטים = חישוב_תורני.טקסטים.טקסט_מדוייק.רשימה_של_פסוקי_התורה_מדוייק.רשימה.ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.פסוקי_התורה_כולל_ניקוד:
                            טקסטים = חישוב_תורני.טקסטים.תנך.פסוק.תורה().ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.מילים_תנך:
                            טקסט = חישוב_תורני.טקסטים.תנך.פסוק.תנך().רשימת_מילים_לשורות_טקסט();
                            טקסטים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
                            break;
                        case קבועים.סוגי_טקסטים.פסוקי_נביאים:
                            טקסטים = חישוב_תורני.טקסטים.תנך.פסוק.נביאים().ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.פסוקי_כתובים:
                            טקסטים = חישוב_תורני.טקסטים.תנך.פסוק.כתובים().ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.פסוקי_תנך:
                            טקסטים = חישוב_תורני.טקסטים.תנך.פסוק.תנך().ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.מילים_משניות:
                            טקסט = חישוב_תורני.טקסטים.משנה.משנה.משניות().רשימת_מילים_לשורות_טקסט();
                            טקסטים = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
                            break;
                        case קבועים.סוגי_טקסטים.משניות_שלמות:
                            טקסטים = חישוב_תורני.טקסטים.משנה.משנה.משניות().ToArray();
                            טקסט = טקסטים.ToList().רשימת_מילים_לשורות_טקסט();
                            break;
                        case קבועים.סוגי_טקסטים.טעינת_קובץ:
                            // A loaded file is decoded with the Hebrew Windows code page
                            // (windows-1255), the same encoding the text export writes with.
                            using (StreamReader sr = new StreamReader(חלון.קובץ, Encoding.GetEncoding("windows-1255")))
                            {
                                טקסט = sr.ReadToEnd();
                                // טקסטים is split whichever output is checked, since the Excel
                                // export iterates it and the user may switch to Excel after loading.
                                טקסטים = טקסט.Split(תוספות_לטקסטים.פיצול_לשורות, StringSplitOptions.RemoveEmptyEntries);
                            }
                            break;
                    }
                    Log.Debug("הצבת טקסט בוצעה בהצלחה");

                    // Output type becomes selectable only after a source has been set.
                    rbtnקובץ_Excel.IsEnabled
                        = rbtnקובץ_טקסט.IsEnabled
                        = true;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן הצבת טקסט בחישוב לקובץ");
                Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Shared by both radio buttons. Substitutions can go to either output, but gematria only
        /// to Excel, because the text export writes lines only for substitution rows.
        /// </summary>
        private void rbtn_Checked(object sender, RoutedEventArgs e)
        {
            btnבחירת_חילוף.IsEnabled = true;
            btnבחירת_גימטריה.IsEnabled = rbtnקובץ_Excel.IsChecked == true;
            מתג();
        }
        /// <summary>
        /// Adds a gematria row; זה_רשמי decides whether the official or the unofficial kind
        /// applies, and the exports read only the field that matches סוג.
        /// </summary>
        private void btnבחירת_גימטריה_Click(object sender, RoutedEventArgs e)
        {
            בחירת_גימטריה חלון = new בחירת_גימטריה();
            חלון.ShowDialog();

            if (חלון.אישור)
            {
                שורות.Add(new שורה_לייצוא_קובץ()
                {
                    כותרת = חלון.כותרת,
                    סוג_גימטריה = חלון.סוג,
                    סוג_גימטריה_לא_רשמי = חלון.סוג_לא_רשמי,
                    סוג_טקסט = חלון.סוג_טקסט,
                    סוג = חלון.זה_רשמי ? קבועים.שיטה_לייצוא_קובץ.גימטריה : קבועים.שיטה_לייצוא_קובץ.גימטריה_לא_רשמי
                });

                מתג();
            }
        }
        /// <summary>
        /// Adds a substitution row, with official or unofficial kind chosen by זה_רשמי the same way
        /// as for gematria.
        /// </summary>
        private void btnבחירת_חילוף_Click(object sender, RoutedEventArgs e)
        {
            בחירת_חילוף חלון = new בחירת_חילוף();
            חלון.ShowDialog();

            if (חלון.אישור)
            {
                שורות.Add(new שורה_לייצוא_קובץ()
                {
                    כותרת = חלון.כותרת,
                    סוג_חילוף = חלון.סוג,
                    סוג_חילוף_לא_רשמי = חלון.סוג_לא_רשמי,
                    סוג_טקסט = חלון.סוג_טקסט,
                    סוג = חלון.זה_רשמי ? קבועים.שיטה_לייצוא_קובץ.חילוף : קבועים.שיטה_לייצוא_קובץ.חילוף_לא_רשמי,
                    הגדרות_מילוי = חלון.הגדרות_מילוי ?? מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_מילוי,
                    הגדרות_ספרות = חלון.הגדרות_ספרות ?? מחלקות_בסיס.בסיס.קובץ_שמירה_סטטי.הגדרות_ספרות
                });

                מתג();
            }
        }
        private void btnהסר_שורה_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then only refreshes the
            // controls.
            if (lstשורות.SelectedIndex != -1)
                שורות.RemoveAt(lstשורות.SelectedIndex);

            מתג();
        }
        private void txtשם_הקובץ_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Export depends only on the name having text, not on whether the box is enabled, so
            // it can stay on after every row is removed; the click handler guards against an empty
            // list.
            btnיצא_לקובץ.IsEnabled = !string.IsNullOrEmpty(txtשם_הקובץ.Text);
        }
        private async void btnיצא_לקובץ_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no rows, the message depends on the chosen output: text takes only
                // substitutions, while Excel takes both kinds.
                if (lstשורות.Items.Count == 0)
                {
                    if (rbtnקובץ_טקסט.IsChecked == true)
                        MessageBox.Show("בחר סוג חילוף", "לא נבחר סוג חילוף", MessageBoxButton.OK, MessageBoxImage.Hand);
                    else if (rbtnקובץ_Excel.IsChecked == true)
                        MessageBox.Show("בחר גימטריה / חילוף", "לא נבחר גימטריה / חילוף", MessageBoxButton.OK, MessageBoxImage.Hand);
                    else
                        MessageBox.Show("בחר סוג קובץ", "לא נבחר סוג קובץ", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    // The bar spins while the background task runs; the task's result is written
                    // back into IsIndeterminate, and both export methods return false, so the bar
                    // stops when they finish.
                    pbrהתקדמות.IsIndeterminate = true;

                    if (rbtnקובץ_טקסט.IsChecked == true) 
                        pbrהתקדמות.IsIndeterminate = await ייצוא_קובץ("טקסט", txtשם_הקובץ.Text);
                    else if (rbtnקובץ_Excel.IsChecked == true)
                        pbrהתקדמות.IsIndeterminate = await ייצוא_קובץ("Excel", txtשם_הקובץ.Text);
                    else
                        MessageBox.Show("בחר סוג קובץ", "לא נבחר סוג קובץ", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן ייצוא לקובץ");
                Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Remove and file-name controls are usable only while at least one row exists; this is
        /// called after every change to שורות.
        /// </summary>
        void מתג()
        {
            btnהסר_שורה.IsEnabled = txtשם_הקובץ.IsEnabled = lstשורות.Items.Count != 0;
        }

        /// <summary>
        /// Runs the export on a thread-pool task so the UI stays responsive; any kind other than
        /// "טקסט" goes to Excel, and the returned bool becomes the next IsIndeterminate value.
        /// </summary>
        Task<bool> ייצוא_קובץ(string סוג, string שם_הקובץ)
        {
            if (סוג == "טקסט")
                return Task.Factory.StartNew(() => קובץ_טקסט(שם_הקובץ));
            else
                return Task.Factory.StartNew(() => קובץ_Excel(שם_הקובץ));
        }
        /// <summary>
        /// Treats שם_הקובץ as a folder path, creating the folder if needed, and writes one file per
        /// row of שורות, named after the row's title.
        /// </summary>
        bool קובץ_טקסט(string שם_הקובץ)
        {
            try
            {
                Log.Debug("ייצוא לקובץ טקסט");

                DirectoryInfo תיקיה = new DirectoryInfo(שם_הקובץ);

                if (!Directory.Exists(תיקיה.FullName))
                    תיקיה.Create();

                foreach (var שורה in שורות)
                {
                    string שם_הקובץ_החדש = string.Format("{0}\\{1}.txt", תיקיה.FullName, שורה.כותרת);
                    int i = 0;
                    // Picks a free name by appending a counter: if X.txt exists it tries X 1.txt,
                    // then X 2.txt, so earlier exports are kept and OpenOrCreate opens a new file.
                    while (File.Exists(שם_הקובץ_החדש))
                    {
                        שם_הקובץ_החדש = string.Format("{0}\\{1} {2}.txt", תיקיה.FullName, שורה.כותרת, ++i);
                    }
                    FileInfo קובץ_חדש = new FileInfo(שם_הקובץ_החדש);

                    Log.Debug("קובץ: {0}", קובץ_חדש.FullName);

                    using (FileStream fs = new FileStream(קובץ_חדש.FullName, FileMode.OpenOrCreate))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("windows-1255")))
                        {
                            // Each nonempty line of טקסט becomes one output line. Official
                            // substitutions pass the row's fill and digit settings, and unofficial
                            // ones pass none; a gematria row matches neither branch, so its file
                            // is created but nothing is written to it.
                            if (שורה.סוג == קבועים.שיטה_לייצוא_קובץ.חילוף)
                            {
                                foreach (var פסוק in טקסט.Split(תוספות_לטקסטים.פיצול_לשורות, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    sw.WriteLine(חישוב_חילופים.חישוב_חילוף_בודד(שורה.סוג_חילוף, פסוק, שורה.הגדרות_מילוי, שורה.הגדרות_ספרות));
                                }
                            }
                            else if (שורה.סוג == קבועים.שיטה_לייצוא_קובץ.חילוף_לא_רשמי)
                            {
                                foreach (var פסוק in טקסט.Split(תוספות_לטקסטים.פיצול_לשורות, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    sw.WriteLine(חישוב_חילופים.חישוב_חילוף_בודד(שורה.סוג_חילוף_לא_רשמי, פסוק));
                                }
                            }
                        }
                    }
                }
                MessageBox.Show("בניית קובץ טקסט בוצע בהצלחה", "ייצוא קובץ בוצע בהצלחה", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                Log.Debug("ייצוא לקובץ טקסט בוצע בהצלחה");

                return false;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and logged; the method returns false on this path
                // too, so the progress bar stops after a failure as well.
                MessageBox.Show("בניית קובץ טקסט נכשל", "ייצוא קובץ נכשל", MessageBoxButton.OK, MessageBoxImage.Hand);
                Log.Fatal("שגיאה התרחשה בזמן ייצוא לקובץ טקסט");
                Log.Fatal(ex);

                return false;
            }
        }
        /// <summary>
        /// Builds a DataTable whose first column holds טקסטים, adds one computed column per row of
        /// שורות, and passes the table to CreateExcelFile to write to שם_הקובץ; with no rows it
        /// writes nothing and shows no message.
        /// </summary>
        bool קובץ_Excel(string שם_הקובץ)
        {
            try
            {
                if (שורות.Count > 0)
                {
                    Log.Debug("ייצוא לקובץ Excel");

                    DataTable טבלה = new DataTable();
                    טבלה.Columns.Add("טקסט");

                    // Table rows are added in the order of טקסטים, so row j lines up with
                    // טקסטים[j] in the loop below.
                    foreach (var טקסט in this.טקסטים)
                    {
                        var שורה = טבלה.NewRow();
                        שורה[0] = טקסט;
                        טבלה.Rows.Add(שורה);
                    }

                    // Column 0 holds the source text, so calculated columns start at 1 and the
                    // index advances once per export row, always pointing at the column just
                    // added.
                    var אינדקס = 1;
                    foreach (var שורה_לייצוא in שורות)
                    {
                        string שם_העמודה = שורה_לייצוא.כותרת;
                        int i = 0;
                        // Titles may repeat, and a title equal to the first column's name also
                        // clashes; a counter is appended, so two rows titled G give columns G and
                        // G 1.
                        while (טבלה.Columns.Contains(שם_העמודה))
                        {
                            שם_העמודה = string.Format("{0} {1}", שורה_לייצוא.כותרת, ++i);
                        }
                        טבלה.Columns.Add(שם_העמודה);

                        for (int j = 0; j < טקסטים.Length; j++)
                        {
                            // The row's סוג picks which kind field and which overload are used;
                            // gematria results are numbers stored as strings, and substitution
                            // results are stored as returned.
                            if (שורה_לייצוא.סוג == קבועים.שיטה_לייצוא_קובץ.גימטריה)
                                טבלה.Rows[j][אינדקס] = חישוב_גימטריה.חישוב_בודדים(שורה_לייצוא.סוג_גימטריה, טקסטים[j]).ToString();
                            else if (שורה_לייצוא.סוג == קבועים.שיטה_לייצוא_קובץ.גימטריה_לא_רשמי)
                                טבלה.Rows[j][אינדקס] = חישוב_גימטריה.חישוב_בודדים(שורה_לייצוא.סוג_גימטריה_לא_רשמי, טקסטים[j]).ToString();
                            else if (שורה_לייצוא.סוג == קבועים.שיטה_לייצוא_קובץ.חילוף)
                                טבלה.Rows[j][אינדקס] = חישוב_חילופים.חישוב_חילוף_בודד(שורה_לייצוא.סוג_חילוף, טקסטים[j], שורה_לייצוא.הגדרות_מילוי, שורה_לייצוא.הגדרות_ספרות);
                            else if (שורה_לייצוא.סוג == קבועים.שיטה_לייצוא_קובץ.חילוף_לא_רשמי)
                                טבלה.Rows[j][אינדקס] = חישוב_חילופים.חישוב_חילוף_בודד(שורה_לייצוא.סוג_חילוף_לא_רשמי, טקסטים[j]);
                        }

                        אינדקס++;
                    }

                    Log.Debug("בניית טבלה לייצוא לקובץ Excel בוצע בהצלחה");

                    CreateExcelFile.CreateExcelDocument(טבלה, שם_הקובץ);

                    Log.Debug("ייצוא לקובץ Excel בוצע בהצלחה");

                    MessageBox.Show("בניית קובץ Excel בוצע בהצלחה", "ייצוא קובץ בוצע בהצלחה", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("בניית קובץ Excel נכשל", "ייצוא קובץ נכשל", MessageBoxButton.OK, MessageBoxImage.Hand);
                Log.Fatal("שגיאה התרחשה בזמן ייצוא לקובץ Excel");
                Log.Fatal(ex);

                return false;
            }
        }
    }
}
