using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.פקדים.בקיאות.לחצנים
{
    /// <summary>
    /// Interaction logic for פרשות.xaml
    /// </summary>
    public partial class פרשות : UserControl
    {
        /// <summary>
        /// Holds the last chosen range; it stays null until a portion button is clicked.
        /// </summary>
        private פסוק_ראשון_ואחרון פסוקים_;
        public פסוק_ראשון_ואחרון פסוקים
        {
            get { return פסוקים_; }
            set
            {
                פסוקים_ = value;
                if (הצבת_פסוקים != null)
                    הצבת_פסוקים(פסוקים_, new RoutedEventArgs());
            }
        }

        public event EventHandler הצבת_פסוקים;

        /// <summary>
        /// Fills פנל with an Expander per book of the Torah and a button per portion of the book,
        /// the portion kept in the button's Tag.
        /// </summary>
        public פרשות()
        {
            InitializeComponent();
            foreach (ספרים.תורה ספר in Enum.GetValues(typeof(ספרים.תורה)))
            {
                var לחצנים = new StackPanel();
                foreach (var פרשה in ספרים.פרשיות_לספר(ספר))
                {
                    var לחצן = new Button { Content = פרשה, Tag = טקסט_לקבוע.טקסט_לפרשה(פרשה) };
                    לחצן.Click += btnפרשה_Click;
                    לחצנים.Children.Add(לחצן);
                }
                פנל.Children.Add(new Expander { Header = ספר.ToString(), Content = לחצנים });
            }
        }

        /// <summary>
        /// Opens (true) or closes (false) every book at once.
        /// </summary>
        public void מצב_מרחיבים(Boolean מצב)
        {
            foreach (object פריט in פנל.Children)
                if (פריט is Expander)
                    (פריט as Expander).IsExpanded = מצב;
        }

        private void btnפרשה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_פרשה((ספרים.פרשיות)(sender as Button).Tag, true);
        }
    }
}
