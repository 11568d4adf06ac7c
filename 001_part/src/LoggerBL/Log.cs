#region using
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Diagnostics;
using System.IO.Compression;
using חישוב_תורני.תוספות_למחלקות;
using System.Management;
#endregion using

namespace LoggerBL
{
    /// <summary>
    /// All state is static, so constructing a Log configures one shared logger. A second
    /// construction overwrites the project name, file name and flags for every caller.
    /// </summary>
    public class Log
    {
        #region members
        /// <summary>
        /// מגדיר האם קבצי הלוג כבר נבנו
        /// </summary>
        private static bool ctorIsOpen;
        /// <summary>
        /// מגדיר את מצב הלוג
        /// </summary>
        private static LogLevel level;
        /// <summary>
        /// מגדיר את מצב לוג מופעל או לא
        /// </summary>
        private static bool logMode;
        /// <summary>
        /// נעילת כתיבה לקובץ הלוג
        /// </summary>
        private static readonly object fileLock = new object();
        #endregion members

        #region properties
        /// <summary>
        /// שם הקובץ
        /// </summary>
        public static string FileName { get; private set; }
        /// <summary>
        /// רמת הלוג
        /// </summary>
        public static LogLevel Level
        {
            get { return level; }
            set
            {
                try
                {
                    // Only a real change is logged. The message is written before the new level is
                    // stored, so the old level decides whether it passes the filter.
                    if (level != value)
                    {
                        Info("רמת לוג ישנה: ~{0}~. רמת לוג חדשה: ~{1}~", ViewerHelper.Translate(level, "HE"), ViewerHelper.Translate(value, "HE"));
                        level = value;
                    }
                }
                catch (Exception ex)
                {
                    Fatal("שגיאה התרחשה בלוג (set LogLevel)");
                    Fatal(ex);
                }
            }
        }
        /// <summary>
        /// שם התוכנית
        /// </summary>
        public static string ProjectName { get; private set; }
        /// <summary>
        /// האם להציג את שם התהליך
        /// </summary>
        public static bool ShowThredName { get; private set; }
        /// <summary>
        /// האם להציג את שם הdll
        /// </summary>
        public static bool ShowDllName { get; private set; }
        /// <summary>
        /// מגדיר האם לפעול לפי מצב לוג
        /// </summary>
        public static bool LogMode
        {
            get { return logMode; }
            set
            {
                try
                {
                    // The Info call runs after logMode changes, so it logs the new state and is
                    // subject to the new mode. Setting the same value writes a warning instead.
                    if (logMode != value)
                    {
                        logMode = value;
                        Info("מצב לוג: {0}", logMode ? "מופעל" : "כבוי");
                    }
                    else
                    {
                        Warning("מצב לוג קיים (מצב: {0})", הרחבות.כן_לא(logMode));
                    }
                }
                catch (Exception ex)
                {
                    Fatal("שגיאה התרחשה בלוג (set LogMode)");
                    Fatal(ex);
                }
            }
        } 
        #endregion properties

        #region events
        /// <summary>
        /// מגדיר הודעה נוכחית
        /// </summary>
        public static event EventHandler CurrentMessage; 
        #endregion events

        #region construtor
        /// <summary>
        /// Without an explicit level, Debug is used, which passes every message except Trace.
        /// </summary>
        public Log(string projectName, bool showThredName, bool showDllName)
        {
            LogStart(projectName, showThredName, showDllName, LogLevel.Debug);
        }
        public Log(string projectName, bool showThredName, bool showDllName, LogLevel level)
        {
            LogStart(projectName, showThredName, showDllName, level);
        }
        /// <summary>
        /// pretty much the constructor
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="showThredName"></param>
        /// <param name="showDllName"></param>
        /// <param name="level"></param>
        private void LogStart(string projectName, bool showThredName, bool showDllName, LogLevel level)
        {
            try
            {
                // Until this flag is set, SetMessage drops every message, so logging before any
                // Log is constructed writes nothing.
                ctorIsOpen = true;

                ProjectName = projectName;
                ShowThredName = showThredName;
                ShowDllName = showDllName;
                LogMode = true;
                Level = level;

                InitializFile();
                InitializBaseInfo();
            }
            catch (Exception ex)
            {
                // If logging the failure itself throws, a message box shows both the original and
                // the second exception.
                try
                {
                    Fatal("שגיאה התרחשה בלוג (בנאי)");
                    Fatal(ex);
                }
                catch (Exception fatalEx)
                {
                    MessageBox.Show(
                        string.Format("שגיאת בנאי שניה\n\n1- {0}\n\n2-{1}", ex, fatalEx),
                        "שגיאה קריטית",
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// בונה את שם הקובץ
        /// </summary>
        private void InitializFile()
        {
            // This is a relative path, so the file lands in the process's current directory. For
            // example, project "Calc" gives "Calc - לוג.log".
            FileName = string.Format("{0} - לוג.log", ProjectName);
        }
        /// <summary>
        /// מדפיס מידע בסיסי על התוכנית
        /// </summary>
        private void InitializBaseInfo()
        {
            Info("╗════════════════════════════════════════════════");
            Info("║ התוכנית נפתחה");
            Info("╣════════════════════════════════════════════════");
            Info("╣════════════════════════════════════════════════");
            // Each OS line is written only when WMI returned a caption. Every OSFriendlyName read
            // runs a fresh WMI query.
            if (!string.IsNullOrEmpty(SystemInformationHelper.OSFriendlyName))
                Info("║ מערכת הפעלה:            {0}", SystemInformationHelper.OSFriendlyName);
            if (!string.IsNullOrEmpty(SystemInformationHelper.OSFriendlyName))
                Info("║ גרסת מערכת הפעלה:   {0}", SystemInformationHelper.GetOSVersion());
            if (!string.IsNullOrEmpty(SystemInformationHelper.OSFriendlyName))
                Info("║ סוג מערכת:                 {0}", SystemInformationHelper.GetOSPlatform());            
            Info("╝════════════════════════════════════════════════");
        }
        #endregion construtor

        #region CloseProgram
        /// <summary>
        /// מציינת ללוג שמסוגרת התוכנה
        /// </summary>
        public static void CloseProgram()
        {
            Info("╗════════════════════════════════════════════════");
            Info("║ התוכנית נסגרה");
            Info("╝════════════════════════════════════════════════");
            // This still goes through BuildMessage, so the timestamp and level fields come before
            // the blank lines.
            Info("\n\n");
        }
        #endregion CloseProgram

        #region main mothods

        #region set, build, save message
        /// <summary>
        /// פונקציה ראשוני ליצירת הודעת לוג
        /// </summary>
        /// <param name="level">רמת הלוג</param>
        /// <param name="message">ההודעה</param>
        private static void SetMessage(LogLevel level, string message)
        {
            // Both gates drop silently. Nothing is queued for later.
            if (!ctorIsOpen)
                return;

            if (!logMode)
                return;

            SaveMessage(BuildMessage(level, message));
        }
        /// <summary>
        /// בנאית ההודעה הסופי
        /// </summary>
        /// <param name="level">רמת הלוג</param>
        /// <param name="message">ההודעה</param>
        /// <returns></returns>
        private static string BuildMessage(LogLevel level, string message)
        {
            try
            {               
                var builder = new StringBuilder();

                // DateTime.ToString() uses the current culture's date format, so the timestamp
                // layout varies by machine.
                builder.AppendMessage(DateTime.Now.ToString());

                if (ShowThredName)
                    builder.AppendMessageFormat("[תהליך: {0}]", Thread.CurrentThread.Name);

                builder.AppendMessageFormat("[רמת לוג: {0}]", ViewerHelper.Translate(level, "HE"));

                if (ShowDllName)
                    builder.AppendMessage(SystemInformationHelper.GetAssemblyName());

                builder.AppendMessage(message);

                // Every field ends with a separator. The final one is always the last occurrence,
                // even if the message contains "   |   " itself, because it is appended after the
                // message. Example: "a" and "b" build "a    |   b    |   ", which becomes "a    |
                // b ".
                builder.Remove(builder.ToString().LastIndexOf("   |   "),
                    "   |   ".Length);//מסיר את הסופר האחרון    

                return builder.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    Fatal("שגיאה התרחשה בלוג (BuildMessage)");
                    Fatal(ex);
                    // The placeholder is returned to SetMessage and still written to the file as
                    // the line.
                    return "שגיאה";
                }
                catch (Exception fatalEx)
                {
                    MessageBox.Show(
                        string.Format("שגיאת BuildMessage שניה\n\n1- {0}\n\n2-{1}", ex, fatalEx),
                        "שגיאה קריטית",
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return "";
                }
            }
        }
        /// <summary>
        /// שמירה בפועל של ההודעה בקובץ הלוג
        /// </summary>
        /// <param name="message">ההודעה</param>
        private static void SaveMessage(string message)
        {
            try
            {                
                // Opens for append if the file exists, otherwise creates it. Disposing the writer
                // also closes the stream. StreamWriter(Stream) writes UTF-8, which keeps the
                // Hebrew text intact. The file is opened unshared, so searches logging from other
                // threads take turns.
                lock (fileLock)
                {
                    FileInfo fi = new FileInfo(FileName);
                    FileStream stream;
                    if (fi.Exists)
                        stream = fi.Open(FileMode.Append, FileAccess.Write);
                    else
                        stream = fi.Create();

                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine(message);
                    }
                }

                // The sender is the finished line string and the EventArgs carries nothing, so
                // handlers take the text from sender. It is raised on the logging thread, after
                // the write.
                if (CurrentMessage != null)
                    CurrentMessage(message, new EventArgs());
            }
            catch (Exception ex)
            {
                try
                {
                    // Sets the field directly, bypassing the LogMode setter, so no further log
                    // write is attempted. Logging stays off until LogMode is set to true again.
                    logMode = false;                   
                }
                catch (Exception fatalEx)
                {
                    MessageBox.Show(
                        string.Format("שגיאת Save Message שניה\n\n1- {0}\n\n2-{1}", ex, fatalEx),
                        "שגיאה קריטית",
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                   
                }
            }
        }
        #endregion set, build, save message

        #region approvalLogLevel
        /// <summary>
        /// בודק אם ברמות הלוג מאושרת ההדפסה
        /// </summary>
        /// <param name="level">הרמת הלוג של הפרמטר שהתקבל</param>
        /// <returns>האם לדעת את ההודעה או לא</returns>
        private static bool GetLogLevelApproval(LogLevel level)
        {
            // Filter by configured Level. Non blocks everything. Trace passes everything. Debug
            // passes all but Trace. Warning passes Info, Warning, Error and Fatal. Error passes
            // Info, Error and Fatal. Info passes Info and Fatal. Fatal passes only Fatal.
            bool approval = false;
            switch (Level)
            {
                case LogLevel.Non:
                    approval = false;
                    break;
                case LogLevel.Debug:
                    if (level == LogLevel.Info || level == LogLevel.Fatal ||
                        level == LogLevel.Error || level == LogLevel.Warning ||
                        level == LogLevel.Debug)
                        approval = true;
                    else
                        approval = false;
                    break;
                case LogLevel.Info:
                    if (level == LogLevel.Info || level == LogLevel.Fatal)
                        approval = true;
                    else
                        approval = false;
                    break;
                case LogLevel.Warning:
                    if (level == LogLevel.Info || level == LogLevel.Fatal ||
                        level == LogLevel.Error || level == LogLevel.Warning)
                        approval = true;
                    else
                        approval = false;
                    break;
                case LogLevel.Error:
                    if (level == LogLevel.Info || level == LogLevel.Fatal ||
                        level == LogLevel.Error)
                        approval = true;
                    else
                        approval = false;
                    break;
                case LogLevel.Fatal:
                    if (level == LogLevel.Fatal)
                        approval = true;
                    else
                        approval = false;
                    break;
                case LogLevel.Trace:
                    approval = true;
                    break;
                // Any value not listed blocks every message.
                default:
                    approval = false;
                    break;
            }
            return approval;
        }
        #endregion approvalLogLevel

        #region all level logs       
        /// <summary>
        /// מודיע על דבר שקרה בפעילות התכנית
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Info(string message)
        {
            if (GetLogLevelApproval(LogLevel.Info))
                SetMessage(LogLevel.Info, message);
        }
        /// <summary>
        /// מודיע על דבר שקרה בפעילות התכנית
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Info(string message, params object[] param)
        {
            // string.Format throws FormatException when a placeholder has no matching argument. A
            // call with no arguments binds to the single-string overload, so literal braces are
            // only safe there.
            Info(string.Format(message, param));
        }

        /// <summary>
        /// מודיע על דבר שקרה בפעילות התכנית
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Debug(string message)
        {
            if (GetLogLevelApproval(LogLevel.Debug))
                SetMessage(LogLevel.Debug, message);
        }
        /// <summary>
        /// מודיע על דבר שקרה בפעילות התכנית
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Debug(string message, params object[] param)
        {
            Debug(string.Format(message, param));
        }

        /// <summary>
        /// מודיע על דריסת, או שבירת תווית. לא נהיר
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Error(string message)
        {
            if (GetLogLevelApproval(LogLevel.Error))
                SetMessage(LogLevel.Error, message);
        }
        /// <summary>
        /// מודיע על דריסת, או שבירת תווית. לא נהיר
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Error(string message, params object[] param)
        {
            Error(string.Format(message, param));
        }

        /// <summary>
        /// מודיע על דבר שקרה שאינו נעים
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Warning(string message)
        {
            if (GetLogLevelApproval(LogLevel.Warning))
                SetMessage(LogLevel.Warning, message);
        }
        /// <summary>
        /// מודיע על דבר שקרה שאינו נעים
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Warning(string message, params object[] param)
        {
            Warning(string.Format(message, param));
        }

        /// <summary>
        /// פעולות שעברה התכנית במהלך הקוד
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Trace(string message)
        {
            if (GetLogLevelApproval(LogLevel.Trace))
                SetMessage(LogLevel.Trace, message);
        }
        /// <summary>
        /// פעולות שעברה התכנית במהלך הקוד
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Trace(string message, params object[] param)
        {
            Trace(string.Format(message, param));
        }
       
        /// <summary>
        /// מודיע על שקרה שגיאה קריטית
        /// </summary>
        /// <param name="message">התיאור</param>
        public static void Fatal(string message)
        {
            if (GetLogLevelApproval(LogLevel.Fatal))
                SetMessage(LogLevel.Fatal, message);
        }
        /// <summary>
        /// מודיע על שקרה שגיאה קריטית
        /// </summary>
        /// <param name="message">התיאור של ההודעה</param>
        /// <param name="param">הניהל</param>
        public static void Fatal(string message, params object[] param)
        {
            Fatal(string.Format(message, param));
        }

        /// <summary>
        /// מודיע שהתרחשת שגיאה חריגה
        /// </summary>
        /// <param name="ex">שגיאה חריגה</param>
        public static void Fatal(Exception ex)
        {
            // Writes ex.ToString(), which includes the stack trace and inner exceptions. A null ex
            // throws NullReferenceException.
            Fatal(ex.ToString());
        }
        #endregion all level logs
        #endregion main mothods
    }
}
