/*
 * Dialog that builds a word list from a text file, from typed text, or from both. Both sources go
 * through הוספת_ערכים, which splits the text, reduces each piece with הרחבות.עברית_בלבד and
 * appends the non-empty results. Repeated loads therefore keep adding to the same list. The caller
 * should check אישור, because a file loaded before Cancel still leaves words in רשימת_מילים.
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
    /// Interaction logic for טעינת_מילים.xaml
    /// </summary>
    public partial class טעינת_מילים : Window
    {
        public bool אישור { get; set; }
        public List<string> רשימת_מילים { get; set; }

        public טעינת_מילים()
        {
            InitializeComponent();
            רשימת_מילים = new List<string>();
            אישור = false;
            LoggerBL.Log.Debug("טעינת קובץ מילים - חלון הוספה");
        }

        private void btnטען_קובץ_Click(object sender, EventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("טעינת קובץ מילים");
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "קבצי טקסט (.txt)|*.txt";
                if (dialog.ShowDialog() == true)
                {
                    LoggerBL.Log.Debug("קובץ מילים נטען בהצלחה");
                    // The file is decoded with the windows-1255 code page rather than the reader's
                    // default encoding; a failure opening or reading it is logged by the catch and
                    // adds nothing.
                    using (StreamReader reader = new StreamReader(dialog.OpenFile(), Encoding.GetEncoding("windows-1255")))
                    {
                        הוספת_ערכים(reader.ReadToEnd());
                    }
                    LoggerBL.Log.Debug("ערכים מילים נוספו בהצלחה");
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת קובץ מילים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void btnאישור_Click(object sender, EventArgs e)
        {
            // Typed text is appended after any file contents, so pressing OK after a load yields
            // words from both.
            if (!string.IsNullOrEmpty(txtטקסט_חופשי.Text))
                הוספת_ערכים(txtטקסט_חופשי.Text);
            אישור = true;
            LoggerBL.Log.Debug("טעינת קובץ מילים - אישור");
            Close();
        }

        private void btnביטול_Click(object sender, EventArgs e)
        {
            LoggerBL.Log.Debug("טעינת קובץ מילים - ביטול");
            Close();
        }

        private void הוספת_ערכים(string טקסט)
        {
            var שורות = טקסט.Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries);
            //השאר את העברית
            foreach (string שורה in שורות)
            {
                string חדש = הרחבות.עברית_בלבד(שורה);
                // Pieces that reduce to an empty string are dropped, so the list can be shorter
                // than the number of pieces.
                if (!string.IsNullOrEmpty(חדש))
                    רשימת_מילים.Add(חדש);
            }
            // The second number is the size of the whole list, including earlier loads, not just
            // what this call added.
            LoggerBL.Log.Debug("סה\"כ ערכי מילים {0} מתוך {1}", שורות.Length, רשימת_מילים.Count);
        }
    }
}
