using System;
using System.Collections.Generic;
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
    }
}
