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
        /// Only loads its XAML, which hosts the search for letter runs.
        /// </summary>
        public מחקר()
        {
            InitializeComponent();
        }
    }
}
