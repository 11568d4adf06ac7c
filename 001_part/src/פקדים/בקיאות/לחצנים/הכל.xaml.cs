using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.חישוב;

namespace חישוב_תורני.פקדים.בקיאות.לחצנים
{
    /// <summary>
    /// Interaction logic for הכל.xaml
    /// </summary>
    public partial class הכל : UserControl
    {
        /// <summary>
        /// Raised for a selection in any of the three child panels. The sender is the chosen
        /// range, as the child panel raised it.
        /// </summary>
        public event EventHandler הצבת_פסוקים;

        /// <summary>
        /// המחלקה שדרכה ניתן לגשת ל-BL
        /// </summary>
        public חישוב_תורני.מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }

        public הכל()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this once. Each further call subscribes again, and every selection is then
        /// forwarded once more.
        /// </summary>
        public void אתחול(חישוב_תורני.מחלקות_בסיס.בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;

            ctrlפרשות.הצבת_פסוקים += new EventHandler(הצבה);
            ctrlתנך.הצבת_פסוקים += new EventHandler(הצבה);
            ctrlמשנה.הצבת_משניות += new EventHandler(הצבה);

            ctrlפרשות.מצב_מרחיבים(false);
            ctrlתנך.מצב_מרחיבים(false);
            ctrlמשנה.מצב_מרחיבים(false);
        }

        private void הצבה(object sender, EventArgs e)
        {
            // The range is passed on as the sender; its type tells verses from mishnayot.
            if (הצבת_פסוקים != null) הצבת_פסוקים(sender, e);
        }
    }
}
