using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.טקסט_מדוייק;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.Tests
{
    /// <summary>
    /// The ranges of portions, books and tractates against the chapter and verse tables. Where the
    /// data files are absent every place the tables list reads "ריק", so ++ walks the tables.
    /// </summary>
    public class טווחים_בדיקות
    {
        // Each portion starts at the verse after the end of the one before it in the same book.
        [Fact]
        public void גבולות_הפרשיות()
        {
            for (var פרשה = ספרים.פרשיות.בראשית; פרשה < ספרים.פרשיות.וזאת_הברכה; פרשה++)
            {
                var סוף = פסוק.פסוקי_פרשה(פרשה, true).פסוק_אחרון;
                var התחלה = פסוק.פסוקי_פרשה(פרשה + 1, true).פסוק_ראשון;
                if (התחלה.ספר == סוף.ספר)
                    Assert.Equal(התחלה.מקור_קצר(), (++סוף).מקור_קצר());
            }
        }

        // A portion's chapters run from its first chapter to where the next portion starts, or to
        // the book's last chapter; the book's last chapter is where its range ends.
        [Fact]
        public void פרקי_הספרים_והפרשיות()
        {
            for (var ספר = ספרים.תנך.בראשית; ספר <= ספרים.תנך.דברי_הימים_ב; ספר++)
                Assert.Equal(פסוק.פסוקי_ספר(ספר, true).פסוק_אחרון.פרק, פרקים_ופסוקים_לספר.פרקים_לספר(ספר));

            for (var פרשה = ספרים.פרשיות.בראשית; פרשה <= ספרים.פרשיות.וזאת_הברכה; פרשה++)
            {
                var טווח = פסוק.פסוקי_פרשה(פרשה, true);
                var הבאה = פרשה < ספרים.פרשיות.וזאת_הברכה ? פסוק.פסוקי_פרשה(פרשה + 1, true).פסוק_ראשון : default(פסוק);
                var פרקים = פרקים_ופסוקים_לספר.פרקים_לפרשה(פרשה);
                Assert.Equal(טווח.פסוק_ראשון.פרק, פרקים.First());
                Assert.Equal(הבאה.ספר == טווח.פסוק_אחרון.ספר && הבאה.פרק != null ? הבאה.פרק
                    : פרקים_ופסוקים_לספר.פרקים_לספר(טווח.פסוק_אחרון.ספר), פרקים.Last());
            }
        }

        [Fact]
        public void גבולות_המסכתות()
        {
            for (var מסכת = ספרים.משניות.ברכות; מסכת <= ספרים.משניות.עוקצין; מסכת++)
            {
                var אחרונה = משנה.משניות_למסכת(מסכת, true).משנה_אחרונה;
                var פרק = פרקים_ומשניות_למסכת.פרקים_למסכת(מסכת);
                Assert.Equal(מסכת + " " + פרק + " " + פרקים_ומשניות_למסכת.משניות_לפרק(מסכת, פרק),
                    אחרונה.מסכת + " " + אחרונה.פרק + " " + אחרונה.משנה_);
            }
        }

        // A place behind the one compared from is not reached going forward, with no wrap to the start.
        [Fact]
        public void השוואה_למקום_שלפניו()
        {
            Assert.Equal(0, פסוק.יבא_פסוק(ספרים.תנך.דברי_הימים_ב, "ל\"ו", "כ\"ג", true)
                .CompareTo(פסוק.יבא_פסוק(ספרים.תנך.דברי_הימים_ב, "ל\"ו", "כ\"ב", true)));
            Assert.Equal(0, משנה.יבא_משנה(ספרים.משניות.עוקצין, "ג'", "י\"ב", true)
                .CompareTo(משנה.יבא_משנה(ספרים.משניות.עוקצין, "ג'", "י\"א", true)));
        }

        // The exact list gives the text; the labels keep walking to the end of the range.
        [Fact]
        public async Task הדפסת_פסוקים_מהרשימה_המדוייקת()
        {
            var רשימה = רשימה_של_פסוקי_התורה_מדוייק.רשימה;
            var שמורים = רשימה.GetRange(0, 4);
            try
            {
                for (var i = 0; i < 4; i++)
                    רשימה[i] = "מדוייק " + i;
                var טווח = new פסוק_ראשון_ואחרון(פסוק.יבא_פסוק(ספרים.תנך.בראשית, "א'", "א'", true),
                    פסוק.יבא_פסוק(ספרים.תנך.בראשית, "א'", "ג'", true));
                var הדפסה = Task.Run(() => פסוק.הדפסת_פסוקים(טווח, true));
                Assert.Same(הדפסה, await Task.WhenAny(הדפסה, Task.Delay(10000)));
                Assert.Equal(string.Concat(רשימה.Take(3).Select(טקסט => טקסט + Environment.NewLine)), await הדפסה);
            }
            finally
            {
                for (var i = 0; i < 4; i++)
                    רשימה[i] = שמורים[i];
            }
        }
    }
}
