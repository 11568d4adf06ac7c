/*
 * Root settings object holding colors, tab values, calculation filters, fill and digit tables,
 * search options and display options. The constructor builds the full default graph. שמור writes
 * the whole graph to a file with BinaryFormatter, and טען reads it back through a binder that
 * accepts only listed types. A missing file, a rejected type and any other load error all give a
 * fresh default object, and save errors are only logged.
 */
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה;
using חישוב_תורני.תוספות_למחלקות;
using LoggerBL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Media;

namespace חישוב_תורני.מחלקות_בסיס
{
    [Serializable]
    public class שמירה
    {
        public צבע_יחודי<int> צבע_מספרים { get; set; }
        public צבע_יחודי<string> צבע_מילים { get; set; }
        public לשוניות שמירת_לשוניות { get; set; }
        public סינון_חישובים חישובים { get; set; }
        public List<string> מילים_גימטריה_דומה { get; set; }
        public Dictionary<חוקי_מילוי, string> הגדרות_מילוי { get; set; }
        public Dictionary<int, string> הגדרות_ספרות { get; set; }
        public שמירת_הגדרות_חיפוש_ממצאים הגדרות_חיפוש_ממצאים { get; set; }
        public שמירת_הצגת_טקסט הצגת_טקסט { get; set; }

        public LogLevel רמת_לוג { get; set; }
        public bool לוג_פעיל { get; set; }

        public שמירה()
        {
            // WPF brushes are converted to System.Drawing colors because צבע_יחודי stores
            // System.Drawing.Color. That is also the one Color type the load binder lets through.
            צבע_מספרים = new צבע_יחודי<int>(Brushes.PaleGreen.SolidColorBrushToDrawingColor(), Brushes.DarkGreen.SolidColorBrushToDrawingColor());
            צבע_מילים = new צבע_יחודי<string>(Brushes.Azure.SolidColorBrushToDrawingColor(), Brushes.DarkSlateBlue.SolidColorBrushToDrawingColor());
            שמירת_לשוניות = new לשוניות();
            הגדרות_מילוי = חוקי_מילוי_בסיס();
            הגדרות_ספרות = חוקי_ספרות_בסיס();
            חישובים = new סינון_חישובים();
            מילים_גימטריה_דומה = new List<string>();
            הגדרות_חיפוש_ממצאים = new שמירת_הגדרות_חיפוש_ממצאים();
            הצגת_טקסט = new שמירת_הצגת_טקסט();
            // A fresh settings object logs at Info level with logging switched on.
            רמת_לוג = LogLevel.Info;
            לוג_פעיל = true;
        }

        /// <summary>
        /// Exceptions are logged at Fatal level and swallowed, so the caller cannot tell a failed
        /// save from a successful one.
        /// </summary>
        public static void שמור(string שם_קובץ, שמירה קובץ_שמירה)
        {
            try
            {
                Log.Trace("שומר...");

                // Create truncates, so no bytes of a longer earlier save stay after the new graph.
                using (FileStream fileStream = new FileStream(שם_קובץ, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    bin.Serialize(fileStream, קובץ_שמירה);
                }

                Log.Trace("נשמר בהצלחה");
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן שמירה");
                Log.Fatal(ex);
            }
        }
        /// <summary>
        /// If the file is absent, defaults come back without touching the disk. If the stream's
        /// root object is another allowed type, the as cast yields null and null is returned. Any
        /// exception, including a type rejected by the binder, is logged and replaced by a new
        /// default object.
        /// </summary>
        public static שמירה טען(string שם_קובץ)
        {
            try
            {
                Log.Debug("טוען...");

                שמירה קובץ_שמירה;

                FileInfo fi = new FileInfo(שם_קובץ);

                if (!fi.Exists)
                {
                    Log.Debug("לא קיים קובץ שמירה");
                    קובץ_שמירה = new שמירה();
                }
                else
                    using (FileStream fileStream = new FileStream(fi.FullName, FileMode.Open))
                    {
                        BinaryFormatter bin = new BinaryFormatter();
                        // Every type name in the stream goes through this binder before an object
                        // is created. A rejection throws, and the catch below turns that into
                        // defaults.
                        bin.Binder = new מגביל_טיפוסים();
                        קובץ_שמירה = bin.Deserialize(fileStream) as שמירה;
                    }

                Log.Debug("נטען בהצלחה");

                return קובץ_שמירה;
            }
            catch (Exception ex)
            {
                Log.Fatal("שגיאה התרחשה בזמן טעינה");
                Log.Fatal(ex);
                return new שמירה();
            }
        }

        /// <summary>
        /// Resolves each serialized type name and throws SerializationException unless מותר accepts
        /// the type. An unresolvable name is rejected in the same way.
        /// </summary>
        private sealed class מגביל_טיפוסים : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !מותר(type))
                    throw new SerializationException("טיפוס לא מורשה בקובץ שמירה: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks a type recursively. An array is judged by its element type. A generic type
            /// must have every argument allowed and also its open definition; for example,
            /// List&lt;int&gt; passes because int is a primitive and List&lt;&gt; sits in
            /// System.Collections.Generic in the core library.
            /// </summary>
            private static bool מותר(Type type)
            {
                if (type.IsArray)
                    return מותר(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type argument in type.GetGenericArguments())
                        if (!מותר(argument))
                            return false;
                    type = type.GetGenericTypeDefinition();
                }
                // Types from this assembly, LogLevel and System.Drawing.Color are accepted
                // whatever their namespace.
                if (type.Assembly == typeof(שמירה).Assembly || type == typeof(LogLevel) || type == typeof(System.Drawing.Color))
                    return true;
                // From the core library, only primitives, string and System.Collections.Generic
                // types pass. Adding a field of another core type, such as DateTime, decimal or a
                // Nullable<>, would make every load fail and fall back to defaults.
                if (type.Assembly == typeof(object).Assembly)
                    return type.IsPrimitive || type == typeof(string) || type.Namespace == "System.Collections.Generic";
                return false;
            }
        }

        /// <summary>
        /// Default digit table with four entries, keyed 1, 2, 3 and 8. The keys are distinct, so
        /// Add cannot throw here.
        /// </summary>
        private Dictionary<int, string> חוקי_ספרות_בסיס()
        {
            Dictionary<int, string> חוקי_ספרות = new Dictionary<int, string>();

            חוקי_ספרות.Add(1, "אחד");
            חוקי_ספרות.Add(2, "שתים");
            חוקי_ספרות.Add(3, "שלש");
            חוקי_ספרות.Add(8, "שמנה");

            return חוקי_ספרות;
        }

        /// <summary>
        /// Default fill table with one entry for each of seventeen חוקי_מילוי members. The
        /// constructor calls it before the other fields are set, which works because it reads no
        /// instance state.
        /// </summary>
        private Dictionary<חוקי_מילוי, string> חוקי_מילוי_בסיס()
        {
            Dictionary<חוקי_מילוי, string> מילוי = new Dictionary<חוקי_מילוי, string>();

            מילוי.Add(חוקי_מילוי.א, "אלף");
            מילוי.Add(חוקי_מילוי.ב, "בית");
            מילוי.Add(חוקי_מילוי.ג, "גימל");
            מילוי.Add(חוקי_מילוי.ד, "דלת");
            מילוי.Add(חוקי_מילוי.ה, "הי");
            מילוי.Add(חוקי_מילוי.ו, "ויו");
            מילוי.Add(חוקי_מילוי.ז, "זין");
            מילוי.Add(חוקי_מילוי.ח, "חית");
            מילוי.Add(חוקי_מילוי.ט, "טית");
            מילוי.Add(חוקי_מילוי.ל, "למד");
            מילוי.Add(חוקי_מילוי.ע, "עין");
            מילוי.Add(חוקי_מילוי.פ, "פא");
            מילוי.Add(חוקי_מילוי.צ, "צדי");
            מילוי.Add(חוקי_מילוי.ר, "ריש");
            מילוי.Add(חוקי_מילוי.ש, "שין");
            מילוי.Add(חוקי_מילוי.ת, "תיו");
            מילוי.Add(חוקי_מילוי.ש_צד, "ימני");

            return מילוי;
        }
    }
}
