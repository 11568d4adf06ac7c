namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    using System.Windows.Controls;
    /// <summary>
    /// Interaction logic for גימטריה_מרובה_מורחבת.xaml
    /// </summary>
    public partial class גימטריה_מרובה_מורחבת : UserControl
    {
        /// <summary>
        /// Its layout is empty; the constructor only loads the XAML.
        /// </summary>
        public  גימטריה_מרובה_מורחבת()
        {
            InitializeComponent();
        }
    }
}
