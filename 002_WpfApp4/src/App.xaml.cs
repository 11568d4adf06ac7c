using System.Windows;

namespace WpfApp4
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
