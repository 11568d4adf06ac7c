/*
 * Shows a list of findings in a list box and raises an event carrying the finding the user
 * selects. Results replace the whole list at once instead of being added item by item.
 */
namespace חישוב_תורני.פקדים.חיפוש_ממצאים
{
    using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class טבלה : UserControl
    {
        private List<ממצא> ממצאים;

        public טבלה()
        {
            this.InitializeComponent();

            this.ממצאים = new List<ממצא>();
            // Binds an empty list at first so the box has a source before any results arrive.
            this.lst.ItemsSource = this.ממצאים;
        }

        public void אתחול(Brush צבע_טבלה)
        {
            this.lst.Background = צבע_טבלה;
        }

        /// <summary>
        /// ItemsSource is set again because a plain List raises no change notifications. The count
        /// label shows the list's Count, for example "12" for twelve findings.
        /// </summary>
        public void סיום_חישוב(List<ממצא> ממצאים)
        {
            this.ממצאים = ממצאים;
            this.lst.ItemsSource = this.ממצאים;
            this.lblמספר_תוצאות.Text = ממצאים.Count.ToString();
        }

        /// <summary>
        /// A null selection, such as when the selection is cleared, raises nothing. Otherwise the
        /// selected finding is passed as the sender.
        /// </summary>
        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.lst.SelectedItem != null)
                if (this.לחיצה_על_טבלה != null)
                    this.לחיצה_על_טבלה(this.lst.SelectedItem, e);
        }
        public event EventHandler לחיצה_על_טבלה;
    }
}
