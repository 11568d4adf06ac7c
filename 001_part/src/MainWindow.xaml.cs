/*
 * Main window of the program. The constructor sets up logging at Info, hooks the process-wide
 * unhandled-exception handler, then creates and loads the shared בסיס object with מצב_שמירה false.
 * Window_Loaded passes that object to each child control, restores the saved main tab and starts
 * text loading on a background thread. Only then does it set מצב_שמירה true. The log-mode checkbox
 * handlers switch Log.Level, store it through בסיס and show or hide the log tab.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מידע_והסברים;
using LoggerBL;
using חישוב_תורני.חישוב.קבועים;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Threading;

namespace חישוב_תורני
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Assigned only after InitializeComponent, so a handler raised during it would see null;
        /// the log-mode handlers check for that.
        /// </summary>
        בסיס מחלקת_בסיס;

        /// <summary>
        /// Level remembered when log mode is turned off and restored when it is turned on again.
        /// </summary>
        LogLevel oldLogLevel = LogLevel.Debug;

        public MainWindow()
        {
            // The instance is not used later; the calls below all go through static Log members.
            Log log = new Log("חישוב תורני", false, false, LogLevel.Info);

            Log.LogMode = false;

            Log.Info("רמת לוג: {0}", ViewerHelper.Translate(Log.Level, "HE"));

            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Registered before InitializeComponent, so exceptions from building the window onward
            // reach שגיאה_כללית.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(שגיאה_כללית);

            InitializeComponent();

            מחלקת_בסיס = new בסיס();
            מחלקת_בסיס.טען();
            מחלקת_בסיס.מצב_שמירה = false;
        }






        #region שגיאות

        /// <summary>
        /// Always ends by shutting the application down. A null args logs only the opening line. An
        /// ExceptionObject that is not an Exception makes the cast throw, and the catch branch logs
        /// that error and still shows the message.
        /// </summary>
        private void שגיאה_כללית(object sender, UnhandledExceptionEventArgs args)
        {
            Log.Fatal("שגיאה לא צפויה!");

            try
            {
                if (args != null && args.ExceptionObject != null)
                {
                    Exception e = (Exception)args.ExceptionObject;

                    if (!Log.LogMode)
                        Log.LogMode = true;

                    Log.Fatal(e);

                    MessageBox.Show("התרחשה שגיאה לא צפויה והתוכנה נאלצת להיסגר.\nלפתרון הבעיה אנא שלח את קובץ הלוג לתמיכה", "שגיאה לא צפויה", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                if (!Log.LogMode)
                    Log.LogMode = true;

                Log.Fatal(ex);

                MessageBox.Show("התרחשה שגיאה לא צפויה והתוכנה נאלצת להיסגר.\nלפתרון הבעיה אנא שלח את קובץ הלוג לתמיכה", "שגיאה לא צפויה", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            Log.Fatal("חישוב תורני יוצא...");
            Application.Current.Shutdown();
        }
        #endregion

        #region מייל

        private void מייל_elrivio_MouseUp(object sender, MouseButtonEventArgs e)
        {
            string target = "mailto:contact@mail.example";
            Process.Start(target);
            Log.Debug("מייל לרב elrivio");
        }

        private void מייל_רמז_MouseUp(object sender, MouseButtonEventArgs e)
        {
            string target = "mailto:support@helpdesk.example";
            Process.Start(target);
            Log.Debug("מייל לתמיכה");
        }
        #endregion

        #region גרסאות חדשות

        private void גרסה_חדשה_Click(object sender, RoutedEventArgs e)
        {
            string target = "https://downloads.example/new-version";
            Process.Start(target);
            Log.Debug("הורדת גרסה חדשה");
        }

        private void btnהסברים_Click(object sender, RoutedEventArgs e)
        {
            הסברים חלון_הסברים = new הסברים();
            // Opens the explanations dialog modally with the shared object and the plain gimatria
            // and article kinds.
            חלון_הסברים.אתחול(מחלקת_בסיס, סוגי_גימטריה.רגיל, סוגי_מאמרים.גימטריא, false);
            חלון_הסברים.ShowDialog();
            Log.Debug("הסברים ראשי");
        }

        private void גרסה_ישנה_Click(object sender, RoutedEventArgs e)
        {
            string target = "https://downloads.example/old-version";
            Process.Start(target);
            Log.Debug("הורדת גרסה ישנה");
        }

        #endregion

        #region מצב לוג

        private void cbxמצב_לוג_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.tabLog != null)
                {
                    Log.Info("מצב לוג: מופעל");

                    // A level of Non turns logging on at Debug. Otherwise the level saved at the
                    // last uncheck is restored, which before any uncheck is Debug.
                    if (Log.Level == LogLevel.Non)
                        Log.Level = LogLevel.Debug;
                    else
                        Log.Level = oldLogLevel;

                    // Example: unchecking at Warning stores Warning and sets Info. Checking again
                    // finds Info, not Non, so Warning comes back and is saved.
                    if (מחלקת_בסיס != null)
                    {
                        מחלקת_בסיס.קובץ_שמירה.רמת_לוג = Log.Level;
                        מחלקת_בסיס.שמור();
                    }

                    // The level is set and saved first, so the log control reads the new value;
                    // the tab is shown before Refresh.
                    ctrlLog.SetCoxLogLevel();
                    this.tabLog.Visibility = System.Windows.Visibility.Visible;
                    ctrlLog.Refresh();
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן cbxמצב_לוג_Checked");
                Log.Fatal(ex);
            }
        }

        private void cbxמצב_לוג_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.tabLog != null)
                {
                    // Read before Info is set below; otherwise the next check would restore Info.
                    oldLogLevel = Log.Level;
                    Log.Info("מצב לוג: כבוי");
                    Log.Level = LogLevel.Info;

                    if (מחלקת_בסיס != null)
                    {
                        מחלקת_בסיס.קובץ_שמירה.רמת_לוג = LogLevel.Info;
                        מחלקת_בסיס.שמור();
                    }

                    
                    this.tabLog.Visibility = System.Windows.Visibility.Collapsed;
                    // Moves to the first tab so the collapsed log tab does not stay selected.
                    this.tabראשי.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן cbxמצב_לוג_Unchecked");
                Log.Fatal(ex);
            }
        }

        #endregion


        private void Window_Closed(object sender, EventArgs e)
        {
            // Log.CloseProgram runs before shutdown.
            Log.CloseProgram();
            Application.Current.Shutdown();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Log.Trace("אתחול גימטריה וחילופים");
            ctrlגימטריה_וחילופים.אתחול(מחלקת_בסיס);

            Log.Trace("אתחול חיפוש ממצאים");
            ctrlחיפוש_ממצאים.אתחול(מחלקת_בסיס);

            Log.Trace("אתחול בקיאות");
            ctrlבקיאות.אתחול(מחלקת_בסיס);

            Log.Trace("אתחול לוג");
            ctrlLog.אתחול(מחלקת_בסיס);

            // The saved index must match an existing tab.
            tabראשי.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.ראשי;

            // A background thread keeps the window responsive, and IsBackground stops it from
            // keeping the process alive after shutdown.
            Thread thread = new Thread(ctrlחיפוש_ממצאים.טעינת_טקסטים);
            thread.Name = "טעינת טקסטים";
            thread.IsBackground = true;

            thread.Start();
            // Set only after every control's אתחול and the tab restore, having been false since
            // the constructor.
            מחלקת_בסיס.מצב_שמירה = true;

            Log.Info("התוכנה הועלת בהצלחה");

            ctrlLog.LoadLogFile();
        }
    }
}
