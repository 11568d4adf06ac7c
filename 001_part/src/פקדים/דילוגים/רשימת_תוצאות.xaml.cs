/*
 * Shows the searched words in one list and, for the chosen word, its results in another; choosing
 * a result raises תוצאה_נבחרה with that result as sender.
 */
namespace חישוב_תורני.פקדים.דילוגים
{
    using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    /// <summary>
    /// Interaction logic for רשימת_תוצאות.xaml
    /// </summary>
    public partial class רשימת_תוצאות : UserControl
    {
        public event EventHandler תוצאה_נבחרה;
        public רשימת_תוצאות()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lists the words searched so far; choosing one shows its results.
        /// </summary>
        public void הצבת_טקסטים(List<תוצאות_דילוגים> רשימה)
        {
            lstטקסטים.ItemsSource = רשימה;
            // Refresh shows items added to the same List instance, which reassigning it alone does
            // not.
            lstטקסטים.Items.Refresh();
        }
        public void הצבת_תוצאות(תוצאות_דילוגים תוצאות)
        {
            lstתוצאות.ItemsSource = תוצאות.תוצאות;
        }

        private void lstתוצאות_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, so handlers may get a null
            // sender.
            if (תוצאה_נבחרה != null)
                תוצאה_נבחרה(lstתוצאות.SelectedItem, new EventArgs());
        }

        private void lstטקסטים_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lstטקסטים.SelectedItem is תוצאות_דילוגים תוצאות)
                הצבת_תוצאות(תוצאות);
        }
    }
}
