/*
 * Dialog that builds a list of integers from a text file, from typed text, or from both, appending
 * to רשימת_מספרים each time. Text is split with תוספות_לטקסטים.פיצול_טקסט, and only pieces that
 * int.TryParse accepts are kept; the rest are dropped silently. The caller should read אישור,
 * since numbers loaded from a file stay in the list even if the window is cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using Microsoft.Win32;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.חלונות_עזר
{
    /// <summary>
    /// Interaction logic for טעינת_מספרים.xaml
    /// </summary>
    public partial class טעינת_מספרים : Window
    {
        public bool אישור { get; set; }
        public List<int> רשימת_מספרים { get; set; }

        public טעינת_מספרים()
        {
            InitializeComponent();
            רשימת_מספרים = new List<int>();
            אישור = false;
            LoggerBL.Log.Debug("טעינת קובץ מספרים - חלון הוספה");
        }

        private void btnטען_קובץ_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("טעינת קובץ מספרים");
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "קבצי טקסט (.txt)|*.txt";
                if (dialog.ShowDialog() == true)
                {
                    LoggerBL.Log.Debug("קובץ מספרים נטען בהצלחה");
                    // The file is decoded with the windows-1255 code page; a failure opening or
                    // reading it is logged by the catch and adds nothing.
                    using (StreamReader reader = new StreamReader(dialog.OpenFile(), Encoding.GetEncoding("windows-1255")))
                    {
                        int מספר = 0;
                        string טקסט = reader.ReadToEnd();
                        var שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var שורה in שורות)
                            if (int.TryParse(שורה, out מספר))
                                רשימת_מספרים.Add(מספר);
                        // Logs the piece count, then the list's total size, which includes numbers
                        // from earlier loads.
                        LoggerBL.Log.Debug("סה\"כ ערכי מספרים {0} מתוך {1}", שורות.Length, רשימת_מספרים.Count);
                    }
                    LoggerBL.Log.Debug("ערכים מספרים נוספו בהצלחה");
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת קובץ מספרים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnאישור_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same parsing as the file path, so typed numbers are appended after any
            // loaded ones.
            if(!string.IsNullOrEmpty(txtטקסט_חופשי.Text))
            {
                int מספר = 0;
                string טקסט = txtטקסט_חופשי.Text;
                var שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
                foreach (var שורה in שורות)
                    if (int.TryParse(שורה, out מספר))
                        רשימת_מספרים.Add(מספר);
            }
            אישור = true;
            LoggerBL.Log.Debug("טעינת קובץ מספרים - אישור");
            Close();
        }

        private void btnביטול_Click(object sender, RoutedEventArgs e)
        {
            LoggerBL.Log.Debug("טעינת קובץ מספרים - ביטול");
            Close();
        }
    }
}
