using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using חישוב_תורני.חישוב.חיפוש_ממצאים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.טקסט_מדוייק;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.תוספות_למחלקות;
using משנה = חישוב_תורני.טקסטים.משנה.משנה;

namespace חישוב_תורני.Tests
{
    /// <summary>
    /// The text jobs over the stand-in data of stubs/נתונים, which the build copies beside the tests.
    /// </summary>
    public class טקסטים_בדיקות
    {
        const string פסוק_ראשי_תיבות = "גלבה שמרוט מפלין תורש קדמה׃";

        /// <summary>
        /// A walk covers every place the tables list: the stand-in texts, then "ריק".
        /// </summary>
        static void נטען(List<string> טקסטים, int כמות, params string[] התחלה)
        {
            Assert.Equal(כמות, טקסטים.Count);
            Assert.Equal(התחלה.Concat(new[] { "ריק" }), טקסטים.Take(התחלה.Length + 1));
        }

        [Fact]
        public void טעינת_התנך()
        {
            נטען(פסוק.תורה(), 5846, "בדרון סלמה פיתור נגלה ערבון׃", פסוק_ראשי_תיבות, "חפרון זלדה יברוס לקטן׃");
            נטען(פסוק.נביאים(), 9296, "טרפון אגלה דמיר הוסקה׃", "נפלור סדמון עקרית׃");
            נטען(פסוק.כתובים(), 8064, "קלמור ביתן רזפה׃", "שפדון חלברה ימוש׃");
        }

        /// <summary>
        /// The intended walk: it fails while משניות() starts at the labels "א", "א" (GAPS 6.24).
        /// </summary>
        [Fact]
        public void טעינת_המשנה()
        {
            נטען(משנה.משניות(), 4192, "מגדרון פלסה נתורי כבלון׃", "זמרפה טלבון אשקרה׃");
        }

        [Fact]
        public void חיפוש_ראשי_תיבות_בתורה()
        {
            חישוב_תנך.עצור = false;
            var א_חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = string.Join(" ", פסוק.תורה()).Split(תוספות_לטקסטים.פיצול_טקסט, StringSplitOptions.RemoveEmptyEntries).ToList(),
                מילה_לחיפוש = "גשם",
                תורה = true,
                ראשי_תיבות = true
            };

            var ממצא_ = Assert.Single(חישוב_תנך.חישוב_תיבות_תנך(פסוק.פסוקי_תורה(true).פסוק_ראשון, א_חיפוש));
            Assert.Equal(סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות, ממצא_.סוג_תוצאה_קבוע);
            Assert.Equal("גלבה שמרוט מפלין ", ממצא_.מילים);
            Assert.Equal(" בראשית: א', ב'", ממצא_.מקור);
            Assert.Equal(פסוק_ראשי_תיבות, ממצא_.טקסט);
        }

        /// <summary>
        /// מספר_אות_ומילה_בתורה counts letters and words only inside methods that touch WPF; this
        /// is the list it counts over.
        /// </summary>
        [Fact]
        public void רשימת_התורה_לאות_ולמילה()
        {
            var רשימה = רשימה_של_פסוקי_התורה_מדוייק.רשימה;
            Assert.Equal(5845, רשימה.Count);
            Assert.Equal(new[] { "בדרון סלמה פיתור נגלה ערבון", "גלבה שמרוט מפלין תורש קדמה", "חפרון זלדה יברוס לקטן", "ריק" },
                רשימה.Take(4));
        }

        [Fact]
        public void מקור_קצר_לארוך()
        {
            Assert.Equal("ספר  בראשית: פרק  א' פסוק  ב'", פסוק.מקור_קצר_לארוך(" בראשית: א', ב'"));
            Assert.Equal(" ספר:  א'  ב'", פסוק.מקור_ארוך_לקצר("ספר: א', ב'"));
        }

        // The verse table's filter counts the word in the whole text.
        [Fact]
        public void כמות_פעמים_מילה_בטקסט()
        {
            Assert.Equal(3, "אב אב גד אב".כמות_פעמים_מילה_בטקסט("אב", true));
            Assert.Equal(0, "אב גד".כמות_פעמים_מילה_בטקסט("12", false));
        }

        [Fact]
        public void מקום_שאינו_בטבלאות_ומקום_בלי_נתונים()
        {
            Assert.Equal("", פסוק.יבא_פסוק(ספרים.תנך.בראשית, "נ\"א", "א'", true).טקסט);
            Assert.Equal("", פסוק.יבא_פסוק(ספרים.תנך.בראשית, "א'", "א", true).טקסט);
            Assert.Equal("", פסוק.יבא_פסוק(ספרים.תנך.בראשית, null, null, true).טקסט);
            Assert.Equal("", משנה.יבא_משנה(ספרים.משניות.ברכות, "א'", "ו'", true).טקסט);
            Assert.Equal("ריק", פסוק.יבא_פסוק(ספרים.תנך.בראשית, "נ'", "כ\"ו", true).טקסט);
            Assert.Equal("ריק", משנה.יבא_משנה(ספרים.משניות.עוקצין, "ג'", "י\"ב", true).טקסט);
        }
    }
}
