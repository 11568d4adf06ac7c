#region using
using System.Text;
#endregion using

namespace LoggerBL
{
    /// <summary>
    /// מתודות הרחבה
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// מגדיר את המפריד
        /// </summary>
        public const string SEPERATOR = "   |   ";
        /// <summary>
        /// ממיר את המפריד למחרוזת
        /// </summary>
        /// <returns></returns>
        public static string GetSeperator()
        {
            return SEPERATOR;
        }

        /// <summary>
        /// מוסיף את ההודעה יחד עם מפריד
        /// </summary>
        /// <param name="builder">משתנה בונה מחרוזות</param>
        /// <param name="message">ההודעה</param>
        public static void AppendMessage(this StringBuilder builder, string message)
        {
            // Each field is the text, a space, then the separator. For example, "abc" becomes "abc
            // |   ". BuildMessage relies on this trailing separator to strip the last one.
            builder.AppendFormat("{0} {1}", message, SEPERATOR);
        }        
        /// <summary>
        /// מוסיף את ההודעה יחד עם מפריד בפרמטרים דינמים
        /// </summary>
        /// <param name="builder">משתנה בונה מחרוזות</param>
        /// <param name="message">ההודעה</param>
        /// <param name="param">הפרמטרים</param>
        public static void AppendMessageFormat(this StringBuilder builder, string message, params object[] param)
        {
            // Formatting happens before appending, so a placeholder with no matching argument
            // throws FormatException here.
            builder.AppendMessage(string.Format(message, param));
        }

    }
}
