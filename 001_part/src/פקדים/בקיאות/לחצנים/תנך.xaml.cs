/*
 * A WPF user control that turns a click on one of its book buttons into a verse range and
 * announces it. Each Click handler passes its book value from ספרי_תנך, with true, to
 * פסוק.פסוקי_ספר and assigns the result to the פסוקים property. The property setter stores the
 * range and raises הצבת_פסוקים, so a host listening to that event sees every selection. A host can
 * call מצב_מרחיבים to open or close all the Expanders on the panel at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.טקסטים.תנך;
using ספרי_תנך = חישוב_תורני.טקסטים.ספרים.תנך;

namespace חישוב_תורני.פקדים.בקיאות.לחצנים
{
    /// <summary>
    /// Interaction logic for תנך.xaml
    /// </summary>
    public partial class תנך : UserControl
    {
        /// <summary>
        /// Backing field for פסוקים. It is null until a button is clicked or a caller sets the
        /// property.
        /// </summary>
        private פסוק_ראשון_ואחרון פסוקים_;
        public פסוק_ראשון_ואחרון פסוקים
        {
            get { return פסוקים_; }
            // Every assignment raises the event, even when the same book is clicked twice in a
            // row. The setter does not compare the new value with the old one.
            set
            {
                פסוקים_ = value;
                // With no subscribers the delegate is null, and invoking it would throw
                // NullReferenceException. The event's sender is the new range rather than this
                // control, so handlers must cast sender to פסוק_ראשון_ואחרון. The args are a bare
                // RoutedEventArgs with no routed event set.
                if (הצבת_פסוקים != null)
                    הצבת_פסוקים(פסוקים_, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Subscribers should read the selected range from sender or from the פסוקים property; both
        /// hold the same value when the event fires.
        /// </summary>
        public event EventHandler הצבת_פסוקים;

        public תנך()
        {
            // Builds the tree from the markup, including פנל. It must run before מצב_מרחיבים reads
            // פנל.Children.
            InitializeComponent();
        }

        /// <summary>
        /// Passing true expands and passing false collapses. Only direct children of פנל are
        /// visited, so an Expander nested inside another element keeps its state. Children that are
        /// not Expanders are skipped.
        /// </summary>
        public void מצב_מרחיבים(Boolean מצב)
        {
            foreach (object פריט in פנל.Children)
                if (פריט is Expander)
                    (פריט as Expander).IsExpanded = מצב;
        }

        private void btnבראשית_Click(object sender, RoutedEventArgs e)
        {
            // Assigning through the property rather than the field is what raises הצבת_פסוקים.
            // Every handler below follows the same pattern and differs only in the book value it
            // passes.
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.בראשית, true);
        }

        private void btnשמות_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.שמות, true);
        }

        private void btnויקרא_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.ויקרא, true);
        }

        private void btnבמדבר_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.במדבר, true);
        }

        private void btnדברים_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.דברים, true);
        }

        private void btnיהושוע_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.יהושוע, true);
        }

        private void btnשופטים_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.שופטים, true);
        }

        private void btnשמואל_א_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.שמואל_א, true);
        }

        private void btnשמואל_ב_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.שמואל_ב, true);
        }

        private void btnמלכים_א_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.מלכים_א, true);
        }

        private void btnמלכים_ב_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.מלכים_ב, true);
        }

        private void btnישעיה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.ישעיה, true);
        }

        private void btnירמיה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.ירמיה, true);
        }

        private void btnיחזקאל_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.יחזקאל, true);
        }

        private void btnהושע_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.הושע, true);
        }

        private void btnיואל_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.יואל, true);
        }

        private void btnעמוס_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.עמוס, true);
        }

        private void btnעובדיה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.עובדיה, true);
        }

        private void btnיונה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.יונה, true);
        }

        private void btnמיכה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.מיכה, true);
        }

        private void btnנחום_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.נחום, true);
        }

        private void btnחבקוק_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.חבקוק, true);
        }

        private void btnצפניה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.צפניה, true);
        }

        private void btnחגי_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.חגי, true);
        }

        private void btnזכריה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.זכריה, true);
        }

        private void btnמלאכי_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.מלאכי, true);
        }

        private void btnתהילים_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.תהילים, true);
        }

        private void btnמשלי_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.משלי, true);
        }

        private void btnאיוב_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.איוב, true);
        }

        private void btnשיר_השירים_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.שיר_השירים, true);
        }

        private void btnרות_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.רות, true);
        }

        private void btnאיכה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.איכה, true);
        }

        private void btnקהלת_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.קהלת, true);
        }

        private void btnאסתר_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.אסתר, true);
        }

        private void btnדניאל_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.דניאל, true);
        }

        private void btnעזרא_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.עזרא, true);
        }

        private void btnנחמיה_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.נחמיה, true);
        }

        private void btnדברי_הימים_א_Click(object sender, RoutedEventArgs e)
        {
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.דברי_הימים_א, true);
        }

        private void btnדברי_הימים_ב_Click(object sender, RoutedEventArgs e)
        {
            // As in every handler, the new range replaces the previous one instead of adding to
            // it, so only the last book clicked is kept.
            פסוקים = פסוק.פסוקי_ספר(ספרי_תנך.דברי_הימים_ב, true);
        }
    }
}
