using System.Windows;
using System.Windows.Controls;

namespace חישוב_תורני.פקדים.ראשי
{
    /// <summary>
    /// Interaction logic for מחקר.xaml
    /// </summary>
    public partial class מחקר : UserControl
    {
       
        /// <summary>
        /// Only loads its XAML, whose layout is an empty grid.
        /// </summary>
        public מחקר()
        {
            InitializeComponent();
        }
    }
}
