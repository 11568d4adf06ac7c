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
        /// Currently does nothing with the list it gets.
        /// </summary>
        public void הצבת_טקסטים(List<תוצאות_דילוגים> רשימה)
        {
        }
        public void הצבת_תוצאות(תוצאות_דילוגים תוצאות)
        {
            lstתוצאות.ItemsSource = תוצאות.תוצאות;
        }

        /// <summary>
        /// Raises the event with the selected item as sender, not the list box.
        /// </summary>
        private void lstתוצאות_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (תוצאה_נבחרה != null)
                תוצאה_נבחרה(lstתוצאות.SelectedItem, new EventArgs());
        }

        private void lstטקסטים_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
