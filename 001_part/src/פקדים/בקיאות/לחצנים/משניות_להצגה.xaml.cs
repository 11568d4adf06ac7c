using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.פקדים.בקיאות.לחצנים
{
    /// <summary>
    /// Interaction logic for משניות_להצגה.xaml
    /// </summary>
    public partial class משניות_להצגה : UserControl
    {
        /// <summary>
        /// Holds the last chosen range; it stays null until a button is clicked.
        /// </summary>
        private משנה_ראשונה_ואחרונה משניות_;
        public משנה_ראשונה_ואחרונה משניות
        {
            get { return משניות_; }
            set
            {
                משניות_ = value;
                if (הצבת_משניות != null)
                    הצבת_משניות(משניות_, new RoutedEventArgs());
            }
        }

        public event EventHandler הצבת_משניות;

        /// <summary>
        /// Fills פנל with an Expander per order: a button for the whole order, then a button per
        /// tractate of the order, the order or tractate kept in the button's Tag.
        /// </summary>
        public משניות_להצגה()
        {
            InitializeComponent();
            foreach (ספרים.סדרים סדר in Enum.GetValues(typeof(ספרים.סדרים)))
            {
                var לחצנים = new StackPanel();
                var לחצן_סדר = new Button { Content = "סדר " + סדר, Tag = סדר };
                לחצן_סדר.Click += btnסדר_Click;
                לחצנים.Children.Add(לחצן_סדר);
                foreach (var מסכת in ספרים.משניות_לסדר(סדר))
                {
                    var לחצן = new Button { Content = מסכת, Tag = טקסט_לקבוע.טקסט_למשנה(מסכת) };
                    לחצן.Click += btnמסכת_Click;
                    לחצנים.Children.Add(לחצן);
                }
                פנל.Children.Add(new Expander { Header = סדר.ToString(), Content = לחצנים });
            }
        }

        /// <summary>
        /// Opens (true) or closes (false) every order at once.
        /// </summary>
        public void מצב_מרחיבים(Boolean מצב)
        {
            foreach (object פריט in פנל.Children)
                if (פריט is Expander)
                    (פריט as Expander).IsExpanded = מצב;
        }

        private void btnסדר_Click(object sender, RoutedEventArgs e)
        {
            משניות = משנה.משניות_לסדר((ספרים.סדרים)(sender as Button).Tag, true);
        }

        private void btnמסכת_Click(object sender, RoutedEventArgs e)
        {
            משניות = משנה.משניות_למסכת((ספרים.משניות)(sender as Button).Tag, true);
        }
    }
}
