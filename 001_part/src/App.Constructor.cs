using System.Windows;

namespace חישוב_תורני
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Main window opens via StartupUri in App.xaml, not from code here.
        /// </summary>
        public App()
        {
        
        }
        
    }
}
