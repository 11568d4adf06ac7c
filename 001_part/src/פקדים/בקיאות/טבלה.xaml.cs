/*
 * Code-behind for a WPF table of verse rows (פסוק_לטבלת_בקיאות) that the caller fills through
 * הצבה_לטבלה. The full list stays in a field; filter, clear and column sort all start from it and
 * replace the list's ItemsSource with a filtered list, the full list or a sorted copy. Two labels
 * show a result count and a second number, which is either an occurrence count over the whole
 * stored text or a reversed row number. Copy and transfer actions join verse texts one per line,
 * sending them to the clipboard or out through the העבר_לטקסט_נבחר event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Linq;
using System.Text;

using LoggerBL;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.פקדים.בקיאות
{
    public partial class טבלה : UserControl
    {
         

         /// <summary>
         /// The whole text given with the list; it is read only to count occurrences of the filter
         /// text.
         /// </summary>
         private string כל_הטקסט;

        /// <summary>
        /// The full, unfiltered list. Sort reorders it in place, and because List is a reference
        /// type the caller's list is reordered too.
        /// </summary>
        private List<פסוק_לטבלת_בקיאות> רשימת_פסוקים;

        public טבלה()
        {
   InitializeComponent();
    
          
        }


        /// <summary>
        /// Must run before filter, clear or sort do anything, since each of them returns early
        /// while the list is null.
        /// </summary>
        public void הצבה_לטבלה(List<פסוק_לטבלת_בקיאות> רשימת_פסוקים , string כל_הטקסט)
        {
                this.כל_הטקסט = כל_הטקסט;

            lst.ItemsSource = this.רשימת_פסוקים = רשימת_פסוקים;
            lblNumמספר_תוצאות_חיפוש.Text = רשימת_פסוקים.Count.ToString();
            lblNumמספר_תוצאות_סינון.Text = "0";
            lblממויין.Text = "ממויין לפי עמודת מספר";
                    }

        

        /// <summary>
        /// Raised with the selected row as sender, so handlers cast sender to פסוק_לטבלת_בקיאות.
        /// </summary>
        public event EventHandler בחירת_שורה;

        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lst.SelectedItem != null && בחירת_שורה != null)
            {
                בחירת_שורה(lst.SelectedItem, e);

                // Reversed numbering: for 40 results and a selected row whose מספר is 5, the label
                // shows 35. This overwrites the filter count, and the base is whatever the count
                // label holds, so after a filter it is the filtered count.
                if (cbxמספור_הפוך.IsChecked == true)
                    lblNumמספר_תוצאות_סינון.Text = (int.Parse(lblNumמספר_תוצאות_חיפוש.Text) - (lst.SelectedItem as פסוק_לטבלת_בקיאות).מספר).ToString();

            }
        }


        private void btnסנן_Click(object sender, RoutedEventArgs e)
        {
            try
            { 
                // Nothing to filter before הצבה_לטבלה has supplied a list.
                if (רשימת_פסוקים == null) return;

                // An empty filter restores the full list and its counts.
                if (string.IsNullOrEmpty(txtסינון.Text))
                {
                    lst.ItemsSource = רשימת_פסוקים;
                    lblNumמספר_תוצאות_חיפוש.Text = רשימת_פסוקים.Count.ToString();
                    lblNumמספר_תוצאות_סינון.Text = "0";
                        return;
                }
                
                List<פסוק_לטבלת_בקיאות> רשימת_פסוקים_של_הסינון = new List<פסוק_לטבלת_בקיאות>();

                // The same עברית_בלבד extension is applied here and to each verse below, so both
                // sides are compared in the same form.
                string טקסט_חיפוש = txtסינון.Text.עברית_בלבד();

                    if (cbxסינון_מדוייק.IsChecked == true)
                        טקסט_חיפוש = " " + טקסט_חיפוש + " ";


                    foreach (פסוק_לטבלת_בקיאות פסוק in רשימת_פסוקים)
                    if (פסוק.פסוק.עברית_בלבד().Contains(טקסט_חיפוש))
                        רשימת_פסוקים_של_הסינון.Add(פסוק);



                // A new list is built on each run, so the full list in the field is never changed
                // by filtering.
                lst.ItemsSource = רשימת_פסוקים_של_הסינון;


                
                lblNumמספר_תוצאות_חיפוש.Text = רשימת_פסוקים_של_הסינון.Count.ToString();
                // Unlike the count above, this counts over the whole stored text rather than the
                // shown rows, and in exact mode it uses the space-padded text.
                lblNumמספר_תוצאות_סינון.Text = כל_הטקסט.כמות_פעמים_מילה_בטקסט(טקסט_חיפוש,false).ToString();

                Log.Debug("מספר תוצאות חיפוש: {0}, מספר תוצאות סינון: {1}, טקסט: {2}", lblNumמספר_תוצאות_חיפוש.Text, lblNumמספר_תוצאות_סינון.Text, txtסינון.Text);
        }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving whatever the list and labels showed
                // before the failure.
                Log.Fatal("שגיאה התרחשה בזמן btnסנן_Click טבלת בקיאות");
                Log.Fatal(ex);
            }
}

        private void txtסינון_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Live filtering: when this box is checked, each keystroke runs the full filter.
            if(cbxסינון_בשינוי_טקסט.IsChecked == true)
                btnסנן_Click(sender,e);
        }

        private void mהעתק(object sender, RoutedEventArgs e)
        {
            
            try
            { 
                // With no selection nothing is copied, and the clipboard keeps its old content.
                if (lst.SelectedItems.Count > 0)
                {
                    var sb = new StringBuilder();

                    foreach (פסוק_לטבלת_בקיאות פסוק in lst.SelectedItems)
                        sb.AppendLine(פסוק.פסוק);

                    Clipboard.SetText(sb.ToString());
                    Log.Debug("העתקת טקסט מטבלת בקיאות בוצע בהצלחה");
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן העתקה מטבלת בקיאות");
                Log.Fatal(ex);
            }
        }

        private void mהעתק_הכל(object sender, RoutedEventArgs e)
        {
            try
            { 
                var sb = new StringBuilder();

                // Items holds only the rows now shown, so after a filter just the filtered verses
                // are copied.
                foreach (פסוק_לטבלת_בקיאות פסוק in lst.Items)
                    sb.AppendLine(פסוק.פסוק);

                Clipboard.SetText(sb.ToString());
                Log.Debug("העתקת הכל טקסט מטבלת בקיאות בוצע בהצלחה");
                   }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן העתקת הכל מטבלת בקיאות");
                Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Raised with the joined verse text, one verse per line, as sender rather than a row
        /// object.
        /// </summary>
        public event EventHandler העבר_לטקסט_נבחר;

        private void mהעבר(object sender, RoutedEventArgs e)
        {
            try
            { 
                // Nothing is built when no handler is attached or no row is selected.
                if (העבר_לטקסט_נבחר != null && lst.SelectedItems.Count > 0)
                {
                    var sb = new StringBuilder();

                    foreach (פסוק_לטבלת_בקיאות פסוק in lst.SelectedItems)
                        sb.AppendLine(פסוק.פסוק);

                    העבר_לטקסט_נבחר(sb.ToString(), e);
                    Log.Debug("העברת טקסט מטבלת בקיאות בוצע בהצלחה");

                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן העברת טקסט מטבלת בקיאות");
                Log.Fatal(ex);
            }
        }

        private void mהעבר_הכל(object sender, RoutedEventArgs e)
        {
            try
            { 
                // Sends every shown row, which after a filter means only the filtered ones.
                if (העבר_לטקסט_נבחר != null)
                {
                    var sb = new StringBuilder();

                    foreach (פסוק_לטבלת_בקיאות פסוק in lst.Items)
                        sb.AppendLine(פסוק.פסוק);

                    העבר_לטקסט_נבחר(sb.ToString(), e);
                    Log.Debug("העברת כל הטקסט מטבלת בקיאות בוצע בהצלחה");
                    
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן העברת כל הטקסט מטבלת בקיאות");
                Log.Fatal(ex);
            }
        }

        private void cbxמספור_הפוך_Checked(object sender, RoutedEventArgs e)
        {
            // Applies the reversed numbering at once when the box is checked; otherwise it only
            // appears on the next selection change.
            if (lst.SelectedItem != null)
                lblNumמספר_תוצאות_סינון.Text = (int.Parse(lblNumמספר_תוצאות_חיפוש.Text) - (lst.SelectedItem as פסוק_לטבלת_בקיאות).מספר).ToString();
        }

        private void btnנקה_Click(object sender, RoutedEventArgs e)
        {
            if (רשימת_פסוקים == null) return;

            lst.ItemsSource = רשימת_פסוקים;
            lblNumמספר_תוצאות_חיפוש.Text = רשימת_פסוקים.Count.ToString();
            lblNumמספר_תוצאות_סינון.Text = "0";
            // Clearing the box can also trigger live filtering, which then takes the empty-text
            // path and restores the same full list.
            txtסינון.Text = "";

        }
        
        void Sort(object sender, RoutedEventArgs e)
        {
                if (רשימת_פסוקים == null) return;

                // Only the column headers are expected to raise this, since the header's Tag names
                // the property to sort by.
                GridViewColumnHeader gridViewColumnHeader = sender as GridViewColumnHeader;
                string sortBy = gridViewColumnHeader.Tag.ToString();
                // Sorts the full list in place, not the filtered one; a filter in the box is then
                // applied again to the sorted list. The comparer picks its type from
                // the header Tag: only "מקור" and "פסוק" are read as strings, and every other Tag
                // is cast to int, so a new non-int column must be added to that check.
                רשימת_פסוקים.Sort(delegate (פסוק_לטבלת_בקיאות x, פסוק_לטבלת_בקיאות y)
                {
                    if (sortBy == "מקור" || sortBy == "פסוק")
                    {
                        string value1 = (string)x.GetType().GetProperty(sortBy).GetValue(x, null);
                        string value2 = (string)y.GetType().GetProperty(sortBy).GetValue(y, null);
                        return value1.CompareTo(value2);
                    }
                    else
                    {
                        int value1 = (int)x.GetType().GetProperty(sortBy).GetValue(x, null);
                        int value2 = (int)y.GetType().GetProperty(sortBy).GetValue(y, null);
                        return value1.CompareTo(value2);
                    }
                });
                // A fresh array is given to the list as its source, so the control gets a new
                // object rather than the same list instance it may already be bound to.
                var עותק_ממויין = new פסוק_לטבלת_בקיאות[רשימת_פסוקים.Count];
                רשימת_פסוקים.CopyTo(עותק_ממויין);
                lblממויין.Text = "ממויין לפי עמודת " + sortBy;
                lst.ItemsSource = עותק_ממויין;
                if (!string.IsNullOrEmpty(txtסינון.Text))
                    btnסנן_Click(sender, e);
        }
    }
}
