#region using
using System;
using System.Management;
using System.Reflection;
#endregion using

namespace LoggerBL
{
    /// <summary>
    /// מחזיר מידע שקשור לסיטיות מערכת
    /// </summary>
    public static class SystemInformationHelper
    {
        /// <summary>
        /// הגדרת שם מוכר של מערכת הפעלה
        /// </summary>
        /// <remarks>
        /// הנתונים מגיעים מהWMI
        /// </remarks>
        public static string OSFriendlyName
        {
            get
            {
                string result = string.Empty;
                // Only the first result's Caption is used. If the query returns no rows, the
                // result is an empty string.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem"))
                using (ManagementObjectCollection results = searcher.Get())
                    foreach (ManagementObject os in results)
                    {
                        result = os["Caption"].ToString();
                        os.Dispose();
                        break;
                    }
                return result;
            }
        }
        /// <summary>
        /// מחזיר סוג מערכת הפעלה
        /// </summary>
        /// <returns></returns>
        public static string GetOSPlatform()
        {
            // Reports the bitness of the operating system, not of the process, so a 32-bit process
            // on 64-bit Windows still gets "64bit".
            return Environment.Is64BitOperatingSystem
                ? "64bit Operating System"
                : "32bit Operating System";
        }
        /// <summary>
        /// מחזיר גרסת מערכת הפעלה
        /// </summary>
        /// <returns></returns>
        public static string GetOSVersion()
        {
            return Environment.OSVersion.ToString();
        }

        /// <summary>
        /// מחזיר את השם של ה assembly
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyName()
        {
            // The executing assembly is the one holding this code, so this returns the logger
            // library's own name, not the caller's.
            Assembly assem = Assembly.GetExecutingAssembly();
            return assem.GetName().Name;
        }
    }
}
