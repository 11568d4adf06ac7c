using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.מחלקות_בסיס;

// The program keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace חישוב_תורני.Tests
{
    /// <summary>
    /// The program's default settings, set without the constructor of שמירה, which touches WPF.
    /// </summary>
    static class הגדרות
    {
        public static שמירה ברירת_מחדל()
        {
            var שמירה_ = (שמירה)FormatterServices.GetUninitializedObject(typeof(שמירה));
            שמירה_.הגדרות_מילוי = (Dictionary<חוקי_מילוי, string>)פרטי("חוקי_מילוי_בסיס", שמירה_);
            שמירה_.הגדרות_ספרות = (Dictionary<int, string>)פרטי("חוקי_ספרות_בסיס", שמירה_);
            typeof(בסיס).GetProperty(nameof(בסיס.קובץ_שמירה_סטטי)).GetSetMethod(true).Invoke(null, new object[] { שמירה_ });
            return שמירה_;
        }

        static object פרטי(string שם, שמירה שמירה_)
        {
            return typeof(שמירה).GetMethod(שם, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(שמירה_, null);
        }
    }
}
