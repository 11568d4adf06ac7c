/*
 * Window that shows a single text passed in through אתחול_טקסט, which assigns it to the txt box.
 */
using System.Windows;

namespace חישוב_תורני.מידע_והסברים
{
    /// <summary>
    /// Interaction logic for תצוגת_הסבר_שנה.xaml
    /// </summary>
    public partial class תצוגת_הסבר_שנה : Window
    {
        public תצוגת_הסבר_שנה()
        {
            InitializeComponent();
        }

        public void אתחול_טקסט(string טקסט)
        {
            txt.Text = טקסט;
        }
    }
}
