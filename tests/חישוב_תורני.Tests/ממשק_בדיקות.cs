using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using LoggerBL;
using Xunit;
using חישוב_תורני.חישוב.חיפוש_ממצאים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.Tests
{
    public class ממשק_בדיקות
    {
        // The log viewer's combo box lists the English names; its handler reads them through
        // the Hebrew names.
        [Fact]
        public void רמת_לוג_משמות_התיבה()
        {
            foreach (var שם in new[] { "Non", "Info", "Warning", "Error", "Fatal", "Debug", "Trace" })
                Assert.Equal(Enum.Parse(typeof(LogLevel), שם), ViewerHelper.Translate(ViewerHelper.Translate(שם, "HE")));
        }

        // A skip finding carries its kind and skip, which the skip grid is drawn from.
        [Fact]
        public void ממצא_דילוג_בתנך()
        {
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "אבג", "דהו", "זחט", "יכל" },
                מילה_לחיפוש = "אגה",
                דילוג_התחלה = 2,
                דילוג_סוף = 2
            };
            var ממצא_ = Assert.Single(חישוב_תנך.חישוב_דילוגים_תנך(default, חיפוש));
            Assert.Equal(סוג_תוצאה_חיפוש_ממצאים.דילוג, ממצא_.סוג_תוצאה_קבוע);
            Assert.Equal(2, ממצא_.דילוג);
        }
    
        // App.xaml's StartupUri is resolved from the application root, so the main window's
        // compiled page must be stored under that name in the program's resources.
        [Fact]
        public void דף_הפתיחה_בשם_שהיישום_מחפש()
        {
            var תיקייה = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(תיקייה.FullName, "001_part", "src", "App.xaml")))
                תיקייה = תיקייה.Parent;
            var כתובת = (string)XElement.Load(Path.Combine(תיקייה.FullName, "001_part", "src", "App.xaml")).Attribute("StartupUri");
            var שם_הדף = Path.ChangeExtension(new Uri(new Uri("http://application/"), כתובת).AbsolutePath.Substring(1), ".baml").ToLowerInvariant();
            using (var משאבים = new ResourceReader(typeof(חישוב_תנך).Assembly.GetManifestResourceStream("חישוב_תורני.g.resources")))
                Assert.Contains(שם_הדף, משאבים.Cast<System.Collections.DictionaryEntry>().Select(ערך => (string)ערך.Key));
        }
    }
}
