/*
 * Tests the Hebrew numeral labels, several gematria methods, and the Tanakh and Mishnah searches
 * (gematria, first and last letters of words, letter skips). The words searched are given directly
 * in רשימת_מילים of an אובייקט_חיפוש, with default(פסוק) or new משנה() passed as the text. Most
 * search cases run through both the Tanakh and the Mishnah methods and expect the same findings
 * from each.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using חישוב_תורני.חישוב;
using חישוב_תורני.חישוב.חיפוש_ממצאים;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.Tests
{
    public class חיפוש_וחישוב_בדיקות
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this resets the shared static settings
        /// and the three stop flags before each test; the statics outlive the instance.
        /// </summary>
        public חיפוש_וחישוב_בדיקות()
        {
            הגדרות.ברירת_מחדל();
            חישוב_תנך.עצור = false;
            חישוב_משנה.עצור = false;
            חישוב_דילוגים.עצירת_חישוב = false;
        }

        [Theory]
        [InlineData(14, "יד")]
        [InlineData(15, "טו")]
        [InlineData(116, "קטז")]
        public void מספר_באותיות_להצגה(int מספר, string אותיות)
        {
            // The expected labels carry no quote marks. 15 is written טו and 116 is written קטז.
            Assert.Equal(אותיות, תוספות_לטקסטים.מספר_לאותיות(מספר));
        }

        /// <summary>
        /// A single letter with its marks expects 0, while the second phrase expects 10 + 30 + 16 =
        /// 56. The reversed triangle of "אבג ד" expects 10 + 6 + 3 + 1 = 20. A lone י expects 400
        /// in both the regular and the great doubling.
        /// </summary>
        public static TheoryData<סוגי_גימטריה, string, int> שיטות_גימטריה = new TheoryData<סוגי_גימטריה, string, int>
        {
            { סוגי_גימטריה.ניקוד, "ש\u05B9\u05C1", 0 },
            { סוגי_גימטריה.ניקוד, "א\u05B9ה\u05B6ל ש\u05B8\u05C1ם", 10 + 30 + 16 },
            { סוגי_גימטריה.משולש_מילה_הפוך, "אבג ד", 10 + 6 + 3 + 1 },
            { סוגי_גימטריה.הכפלה_כפולה_רגיל, "י", 400 },
            { סוגי_גימטריה.הכפלה_כפולה_גדול, "י", 400 },
        };

        [Theory]
        [MemberData(nameof(שיטות_גימטריה))]
        public void שיטת_גימטריה(סוגי_גימטריה סוג, string טקסט, int ערך)
        {
            Assert.Equal(ערך, חישוב_גימטריה.חישוב_בודדים(סוג, טקסט));
        }

        // "אב ג" is the one run worth 6: 3 letters, 2 words. Every limit set must hold.
        [Theory]
        [InlineData(0, 0, 1)]
        [InlineData(4, 0, 0)]
        [InlineData(3, 3, 0)]
        [InlineData(3, 2, 1)]
        public void מגבלות_חיפוש_גימטריה(int אותיות, int מילים, int ממצאים)
        {
            // With both limits at 0 the run is found. A limit of 4 letters, or 3 letters with 3
            // words, rejects it; only 3 letters with 2 words keeps the single finding.
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "אב", "ג", "ד", "ה", "ו" },
                מילה_לחיפוש = "6",
                מספר_לחיפוש = 6,
                גימטריה_רגיל = true,
                מספר_אותיות = אותיות,
                מספר_מילים = מילים,
            };
            Assert.Equal(ממצאים, חישוב_תנך.חישוב_גימטריה_תנך(default(פסוק), חיפוש).Count);
            Assert.Equal(ממצאים, חישוב_משנה.חישוב_גימטריה_משנה(new משנה(), חיפוש).Count);
        }

        [Fact]
        public void חיפוש_משנה_במילה_עם_אות_סופית()
        {
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "בא", "שם", "דה", "וז", "חט" },
                מילה_לחיפוש = "אם",
                סופי_תיבות = true,
                דילוג_התחלה = 2,
                דילוג_סוף = 2,
            };
            // The last letters of בא and שם spell אם, so the one finding covers those two words.
            Assert.Equal(new[] { "בא שם " }, חישוב_משנה.חישוב_תיבות_משנה(new משנה(), חיפוש).Select(מ => מ.מילים));
            // Distinct folds repeated findings together, so this checks only that every skip
            // finding spans the same four words.
            Assert.Equal(new[] { "בא שם דה וז " }, חישוב_משנה.חישוב_דילוגים_משנה(new משנה(), חיפוש).Select(מ => מ.מילים).Distinct());
        }

        // A window may end at the verse end (׃) but not cross it.
        [Fact]
        public void חיפוש_בתוך_פסוק()
        {
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "אבא", "גמל׃", "אבן׃", "גג", "ד", "ה" },
                מילה_לחיפוש = "אג",
                ראשי_תיבות = true,
                בתוך_פסוק = true,
                דילוג_התחלה = 1,
                דילוג_סוף = 1,
            };
            // The initials of אבא and גמל׃ spell אג within one verse. The ג of גג follows אבן׃, a
            // verse end, so that pair is not found.
            var צפוי = new[] { "אבא גמל׃ " };
            Assert.Equal(צפוי, חישוב_תנך.חישוב_תיבות_תנך(default(פסוק), חיפוש).Select(מ => מ.מילים));
            Assert.Equal(צפוי, חישוב_תנך.חישוב_דילוגים_תנך(default(פסוק), חיפוש).Select(מ => מ.מילים));
            Assert.Equal(צפוי, חישוב_משנה.חישוב_תיבות_משנה(new משנה(), חיפוש).Select(מ => מ.מילים));
            Assert.Equal(צפוי, חישוב_משנה.חישוב_דילוגים_משנה(new משנה(), חיפוש).Select(מ => מ.מילים));
        }

        // The last window of words is searched too.
        [Fact]
        public void חיפוש_בחלון_האחרון()
        {
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "אבג", "דהו", "זחט", "יכל" },
                מילה_לחיפוש = "זי",
                ראשי_תיבות = true,
            };
            // Only the last two words start with ז and י.
            var צפוי = new[] { "זחט יכל " };
            Assert.Equal(צפוי, חישוב_תנך.חישוב_תיבות_תנך(default(פסוק), חיפוש).Select(מ => מ.מילים));
            Assert.Equal(צפוי, חישוב_משנה.חישוב_תיבות_משנה(new משנה(), חיפוש).Select(מ => מ.מילים));
        }

        // A skip end beyond the letters left in the windows keeps the findings.
        [Fact]
        public void סוף_דילוג_מעבר_לחלון()
        {
            var חיפוש = new אובייקט_חיפוש
            {
                רשימת_מילים = new List<string> { "אבג", "דהו", "זחט", "יכל" },
                מילה_לחיפוש = "אגה",
                דילוג_התחלה = 2,
                דילוג_סוף = 40,
            };
            // In אבגדהוזחטיכל the letters א, ג and ה stand at places 0, 2 and 4, so skip 2 must be
            // among the results.
            Assert.Contains(2, חישוב_תנך.חישוב_דילוגים_תנך(default(פסוק), חיפוש).Select(מ => מ.דילוג));
            Assert.Contains(2, חישוב_משנה.חישוב_דילוגים_משנה(new משנה(), חיפוש).Select(מ => מ.דילוג));
        }

        [Fact]
        public void סדר_תוצאות_דילוג()
        {
            var אותיות = string.Concat(Enumerable.Repeat("אבג", 30))
                .Select(אות => new מידע_אות_דילוג { אות = אות }).ToList();
            // Over 90 letters of repeated אבג, the word appears at skip 1 and skip 4 (א at 0, ב at
            // 4, ג at 8), each from many starts. The order is therefore checked across several
            // skips: by skip, then by start.
            var תוצאות = חישוב_דילוגים.חיפוש_מילה("אבג", אותיות).תוצאות;
            Assert.Equal(תוצאות.OrderBy(ת => ת.דילוג).ThenBy(ת => ת.התחלה).Select(ת => ת.ToString()),
                תוצאות.Select(ת => ת.ToString()));
        }
    }
}
