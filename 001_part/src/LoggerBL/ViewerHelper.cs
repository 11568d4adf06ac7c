/*
 * Loads a log file into rows for a grid view, empties a log file, and converts log levels between
 * enum values, English names and Hebrew names. GetLogRows splits the file into lines, then each
 * line into fields using the separator from Extensions.GetSeperator(), and picks a ViewerRow
 * layout from the field count. The Translate overloads are independent lookups that share the same
 * Hebrew strings, so Hebrew text produced by one overload is recognised by the ENG branch of
 * Translate(string, string). Failures in file access are passed to Log.Fatal, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Linq;

namespace LoggerBL
{
    public static class ViewerHelper
    {
        /// <summary>
        /// Load from log file the rows that display in the DataGrid (ViewerRow)
        /// </summary>
        /// <param name="logPath"> log file path</param>
        public static ObservableCollection<ViewerRow> GetLogRows(string logPath)
        {
            try
            {
                // A missing file gives null, while any exception below gives an empty collection,
                // so callers must handle both results.
                if (!File.Exists(logPath)) return null;
           
                var rows = new ObservableCollection<ViewerRow>();
                List<string> lines;
                // The whole file is read into memory at once; splitting on both '\n' and '\r' with
                // RemoveEmptyEntries means CRLF endings and blank lines produce no rows.
                using (var fs = File.OpenRead(logPath))
                {
                    using (var reader = new StreamReader(fs))
                        lines = reader.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                if (lines != null)
                    foreach (var line in lines)
                    {
                        // RemoveEmptyEntries drops empty fields, so a line with an empty field has
                        // fewer parts and may fall into a different layout below.
                        var split = line.Split(new[] { Extensions.GetSeperator() }, StringSplitOptions.RemoveEmptyEntries);
                        // Lines with two or four parts match no branch and are skipped without a
                        // row.
                        if (split.Length >= 5)
                        {
                            // ID is rows.Count before the add, so IDs run 0, 1, 2 over kept rows
                            // only; with six or more parts, parts past the fifth are not shown.
                            rows.Add(new ViewerRow { ID = rows.Count, Date = split[0], ThreadName = split[1], LogLevel = split[2], ClassName = split[3], Message = split[4] });

                        }
                        //backward capability, older log files
                        else if (split.Length == 3)
                        {
                            // Three-part lines map as date, level, message; ThreadName and
                            // ClassName are left unset.
                            rows.Add(new ViewerRow { ID = rows.Count, Date = split[0], LogLevel = split[1], Message = split[2] });
                        }
                        //backward capability, older log files
                        else if (split.Length == 1)
                        {
                            // A single part becomes the whole message, with Date, ThreadName and
                            // LogLevel set to empty strings.
                            rows.Add(new ViewerRow { ID = rows.Count, Date = "", ThreadName = "", LogLevel = "", Message = split[0] });
                        }
                    }
                return rows;
            }


            catch (Exception ex)
            { 
                // The exception is logged in two calls, first a context message naming this
                // method, then the exception itself.
                Log.Fatal("שגיאה התרחשה בזמן ViewerHelper.GetLogRows(string logPath)");
                Log.Fatal(ex);
                return new ObservableCollection<ViewerRow>();
                
            }

        }

        /// <summary>
        /// Clear log file
        /// </summary>
        /// <param name="logPath"> log path</param>

        public static void ClearLogFile(string logPath)
        {
            try
            {
                // A missing file is left missing; only an existing file is replaced.
                if (!File.Exists(logPath)) return;

                // Deleting and recreating leaves an empty file at the same path.
                File.Delete(logPath);
                // File.Create returns an open FileStream, which is closed at once so the handle
                // does not stay held.
                File.Create(logPath).Close();
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
            }

        }
        /// <summary>
        /// Translation of a log level to its Hebrew name
        /// </summary>
        /// <param name="level"> log level</param>
        /// <returns>Translated string</returns>
        public static string Translate(LogLevel level)
        {
            // Each named level maps to a Hebrew name; Empty and any other value fall to the
            // default.
            switch (level)
            {
                case LogLevel.Non:
                    return "כלום";
                case LogLevel.Debug:
                    return "אבחון";
                case LogLevel.Info:
                    return "מידע";
                case LogLevel.Warning:
                    return "אזהרות";
                case LogLevel.Error:
                    return "שגיאות";
                case LogLevel.Fatal:
                    return "שגיאות קריטיות";
                case LogLevel.Trace:
                    return "מעקב";
                default:
                    return "ריק";
            }
        }

        /// <summary>
        /// Translation Some string to a log level
        /// </summary>
        /// <param name="level"> log level</param>
        /// <returns>The Enum of given string</returns>

        public static LogLevel Translate(string level)
        {
            // Inverse of Translate(LogLevel); the match is exact and case-sensitive on the Hebrew
            // text.
            switch (level)
            {
                case "כלום":
                    return LogLevel.Non;
                case "אבחון":
                    return LogLevel.Debug;
                case "מידע":
                    return LogLevel.Info;
                case "אזהרות":
                    return LogLevel.Warning;
                case "שגיאות":
                    return LogLevel.Error;
                case "שגיאות קריטיות":
                    return LogLevel.Fatal;
                case "מעקב":
                    return LogLevel.Trace;
                default:
                    // Any unrecognised text, including null, yields LogLevel.Empty rather than an
                    // error.
                    return LogLevel.Empty;
            }
        }

        public static string Translate(string level,string toLeng)
        {
            // toLeng must be exactly "HE" or "ENG"; any other value, such as "he", returns level
            // unchanged.
            if (toLeng== "HE")
            {
                // English input is matched against the enum member names, for example "Warning"
                // gives the Hebrew warning name.
                switch (level)
                {
                    case "Non":
                        return "כלום";
                    case "Debug":
                        return "אבחון";
                    case "Info":
                        return "מידע";
                    case "Warning":
                        return "אזהרות";
                    case "Error":
                        return "שגיאות";
                    case "Fatal":
                        return "שגיאות קריטיות";
                    case "Trace":
                        return "מעקב";
                    case "Empty":
                        return "ריק";
                    default:
                        // Unknown input passes through unchanged, so text already in Hebrew stays
                        // as it is.
                        return level;
                }
            }
            else if (toLeng == "ENG")
            {
                // Hebrew names map back to enum member names, so the result can be parsed as a
                // LogLevel.
                switch (level)
                {
                    case "כלום":
                        return "Non";
                    case "אבחון":
                        return "Debug";
                    case "מידע":
                        return "Info";
                    case "אזהרות":
                        return "Warning";
                    case "שגיאות":
                        return "Error";
                    case "שגיאות קריטיות":
                        return  "Fatal" ;
                    case "מעקב":
                        return "Trace";
                    case "ריק":
                        return "Empty";
                    default:
                        return level;
                }
            }
            return level;
        }
        /// <summary>
        /// Same tables as Translate(string, string), but keyed on the enum; unlike the string
        /// overload, unknown values map to the Empty name, not to themselves.
        /// </summary>
        public static string Translate(LogLevel level, string toLeng)
        {
            if (toLeng == "HE")
            {
                switch (level)
                {
                    case LogLevel.Non:
                        return "כלום";
                    case LogLevel.Debug:
                        return "אבחון";
                    case LogLevel.Info:
                        return "מידע";
                    case LogLevel.Warning:
                        return "אזהרות";
                    case LogLevel.Error:
                        return "שגיאות";
                    case LogLevel.Fatal:
                        return "שגיאות קריטיות";
                    case LogLevel.Trace:
                        return "מעקב";
                    case LogLevel.Empty:
                        return "ריק";
                    default:
                        return "ריק";
                }
            }
            else if (toLeng == "ENG")
            {
                switch (level)
                {
                    case LogLevel.Non:
                        return "Non";
                    case LogLevel.Debug:
                        return "Debug";
                    case LogLevel.Info:
                        return "Info";
                    case LogLevel.Warning:
                        return "Warning";
                    case LogLevel.Error:
                        return "Error";
                    case LogLevel.Fatal:
                        return "Fatal";
                    case LogLevel.Trace:
                        return "Trace";
                    case LogLevel.Empty:
                        return "Empty";
                    default:
                        return "Empty";
                }
            }
            // An unrecognised toLeng gives an empty string here, whereas the string overload
            // returns its input.
            return "";
        }
    }
}
