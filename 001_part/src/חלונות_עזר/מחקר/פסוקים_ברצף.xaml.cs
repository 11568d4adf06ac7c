/*
 * Window that just displays a given text in its txt box.
 */
using System.Windows;

namespace חישוב_תורני.חלונות_עזר.מחקר
{
    /// <summary>
    /// Interaction logic for פסוקים_ברצף.xaml
    /// </summary>
    public partial class פסוקים_ברצף : Window
    {
        public פסוקים_ברצף()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so txt exists before it is assigned.
        /// </summary>
        public פסוקים_ברצף(string פסוקים) : this()
        {
            txt.Text = פסוקים;
        }
    }
}
