using Xunit;
using חישוב_תורני.חישוב;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.Tests
{
    public class גימטריה_בדיקות
    {
        public גימטריה_בדיקות()
        {
            הגדרות.ברירת_מחדל();
        }

        // Mono cannot read an enum of the program inside an attribute, so the cases are data.
        public static TheoryData<סוגי_גימטריה, int> גימטריות_של_שלום = new TheoryData<סוגי_גימטריה, int>
        {
            { סוגי_גימטריה.רגיל, 376 },
            { סוגי_גימטריה.גדול, 936 },
            { סוגי_גימטריה.מיקום_האות, 52 },
            { סוגי_גימטריה.קטן_רגיל, 16 },
            { סוגי_גימטריה.קטן_גדול, 18 },
            { סוגי_גימטריה.משולש_רגיל, 1095 + 105 + 21 + 145 },
            { סוגי_גימטריה.משולש_גדול, 1095 + 105 + 21 + 2595 },
        };

        [Theory]
        [MemberData(nameof(גימטריות_של_שלום))]
        public void גימטריה_של_מילה(סוגי_גימטריה סוג, int ערך)
        {
            Assert.Equal(ערך, חישוב_גימטריה.חישוב_בודדים(סוג, "שלום"));
        }

        // The values the extended view shows: one for every listed type.
        [Fact]
        public void כל_הגימטריות_של_מילה()
        {
            var הכל = חישוב_גימטריה.חשב_הכל("שלום");
            Assert.Equal(רשימות.רשימת_סוגי_גימטריות(), הכל.Keys);
            Assert.Equal(376, הכל[סוגי_גימטריה.רגיל]);
        }

        [Fact]
        public void גימטריה_לא_רשמית_של_סופיות()
        {
            Assert.Equal(300 + 30 + 6 + 600, חישוב_גימטריה.חישוב_בודדים(סוגי_גימטריה_לא_רשמי.סופיות, "שלומ"));
        }

        [Fact]
        public void חילופים()
        {
            Assert.Equal("בכפי", חישוב_חילופים.חישוב_חילוף_בודד(סוגי_חילופים.את_בש, "שלום"));
            // בן איש חי steps back from א to ץ, as its forward step takes ץ to א.
            Assert.Equal("ץ", חישוב_חילופים.חישוב_חילוף_בודד(סוגי_חילופים.לפני_בן_איש_חי, "א"));
        }
    }
}
