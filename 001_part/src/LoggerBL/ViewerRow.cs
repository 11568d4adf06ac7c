/*
 * Holds one log line for a viewer. StringToViewerRow builds a row from a raw line that has a date,
 * a level and a message. GetLogLevelEnum turns the stored level text, in English or Hebrew, into a
 * LogLevel value, which ToString uses for its Hebrew display. When parsing fails, the error is
 * logged as Fatal and a default value is returned instead of an exception.
 */
using System;
using System.Linq;

namespace LoggerBL
{
    /// <summary>
    /// A value type: new ViewerRow() has ID zero and every string and Color null.
    /// </summary>
    public struct ViewerRow
    {
        public int ID { get; set; }
        public string Date { get; set; }
        public string ThreadName { get; set; }
        public string LogLevel { get; set; }
        public string ClassName { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Parsing does not set ID or Color, and GetPropertiesValues leaves them out.
        /// </summary>
        public System.Windows.Media.Brush Color { get; set; }

        //' <summary>
        //' מכניס פרטי שורה לתוך מערך
        //' </summary>
        //' <returns>מערך מחרוזות</returns>
        public string[] GetPropertiesValues()
        {
            // Order is Date, ThreadName, LogLevel, ClassName, Message; rows from StringToViewerRow
            // give null for ThreadName and ClassName.
            return new string[] { this.Date, this.ThreadName, this.LogLevel, this.ClassName, this.Message };
        }

        //' <summary>
        //' מחזיר את רמת הלוג של שורת הודעה
        //' </summary>
        //' <returns>רמת לוג</returns>
        public LogLevel GetLogLevelEnum()
        {
            try
            {
                string level = "";

                // Null or empty level text becomes "Empty", which maps to LogLevel.Empty below.
                if (string.IsNullOrEmpty(this.LogLevel))
                    level = "Empty";
                else
                    level = this.LogLevel.Substring("[רמת לוג: ".Length, this.LogLevel.Length - "[רמת לוג: ]".Length - 1);

                // Each level has an English and a Hebrew spelling; LogLevel.Non is reached only
                // through its Hebrew spelling, and unknown text falls to Empty.
                switch (level)
                {
                    case "Debug": return LoggerBL.LogLevel.Debug;
                    case "Info": return LoggerBL.LogLevel.Info;
                    case "Warning": return LoggerBL.LogLevel.Warning;
                    case "Error": return LoggerBL.LogLevel.Error;
                    case "Fatal": return LoggerBL.LogLevel.Fatal;
                    case "Trace": return LoggerBL.LogLevel.Trace;
                    case "Empty": return LoggerBL.LogLevel.Empty;
                    case "כלום": return LoggerBL.LogLevel.Non;
                    case "אבחון": return LoggerBL.LogLevel.Debug;
                    case "מידע": return LoggerBL.LogLevel.Info;
                    case "אזהרות": return LoggerBL.LogLevel.Warning;
                    case "שגיאות": return LoggerBL.LogLevel.Error;
                    case "שגיאות קריטיות": return LoggerBL.LogLevel.Fatal;
                    case "מעקב": return LoggerBL.LogLevel.Trace;
                    case "ריק": return LoggerBL.LogLevel.Empty;
                    default: return LoggerBL.LogLevel.Empty;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן GetLogLevelEnum");
                Log.Fatal(ex);
                // Level text shorter than 12 characters makes Substring throw and ends up here.
                return LoggerBL.LogLevel.Empty;
            }
        }



        public override string ToString()
        {
            return string.Format("תאריך וזמן: {0}\nרמת לוג: {1}\n\nהודאה:\n{2}", this.Date, ViewerHelper.Translate(this.GetLogLevelEnum(), "HE"), this.Message);
        }

        //' <summary>
        //' ממיר מחרוזת לתוך שורת הודעה
        //' </summary>
        //' <param name="viewerRow">מחרוזת</param>
        //' <returns>שורת הודעה</returns>
        public static ViewerRow StringToViewerRow(string viewerRow)
        {
            try
            {
                ViewerRow row = new ViewerRow();

                // The separator is three spaces, a pipe and three spaces; empty pieces are
                // dropped, so an empty field shifts the later fields forward.
                var viewerRows = viewerRow.Split(new[] { "   |   " }, StringSplitOptions.RemoveEmptyEntries);

                // Fewer than three pieces throws here, and null input throws at Split; both return
                // the default row below. Pieces after the third are ignored.
                row.Date = viewerRows[0];
                row.LogLevel = viewerRows[1];
                row.Message = viewerRows[2];
                return row;
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן ViewerRow.StringToViewerRow");
                Log.Fatal(ex);
                return new ViewerRow();
            }
        }
    }
}
