using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ExportToExcel;
using Xunit;
using חישוב_תורני.חישוב;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.טקסט_מדוייק;

namespace חישוב_תורני.Tests
{
    /// <summary>
    /// The letter-run and letter-skip searches over the letters of בראשית as their views build
    /// them (the stand-in verses first, then "ריק"), and the export to Excel.
    /// </summary>
    public class מחקר_דילוגים_וייצוא_בדיקות
    {
        static System.Collections.Generic.List<מחלקות_בסיס.אובייקטי_עזר.מידע_אות_דילוג> אותיות_בראשית()
        {
            return חישוב_דילוגים.רשימת_מידע_אותיות(חלוקה_מדוייקת_של_ספרים.חלוקה("בראשית"), ספרים.תנך.בראשית);
        }

        [Fact]
        public void חיפוש_ברצף()
        {
            פונקציות_מחקר.עצירת_חישוב = false;
            var אותיות = אותיות_בראשית();

            // ב + ד + ר = 206 at the start of the first verse.
            var ממצא = פונקציות_מחקר.חיפוש_ברצף(206, אותיות).First();
            Assert.Equal("בדר", ממצא.טקסט);
            Assert.Equal(" בראשית: א', א' -  בראשית: א', א'", ממצא.מקור);

            // ו + ן + ג = 59 runs from the end of the first verse into the second.
            Assert.Contains(פונקציות_מחקר.חיפוש_ברצף(59, אותיות),
                מ => מ.טקסט == "וןג" && מ.מקור == " בראשית: א', א' -  בראשית: א', ב'");
        }

        [Fact]
        public void חיפוש_בדילוגים()
        {
            חישוב_דילוגים.עצירת_חישוב = false;

            // ב, ס, י stand five letters apart from the first letter of בראשית.
            var תוצאות = חישוב_דילוגים.חיפוש_מילה("בסי", אותיות_בראשית());

            Assert.Equal("בסי", תוצאות.מילה);
            Assert.Contains(תוצאות.תוצאות, ת => ת.התחלה == 0 && ת.דילוג == 5);
            // A two-letter word is found at the same interval, and one letter finds nothing.
            Assert.Contains(חישוב_דילוגים.חיפוש_מילה("בס", אותיות_בראשית()).תוצאות, ת => ת.התחלה == 0 && ת.דילוג == 5);
            Assert.Empty(חישוב_דילוגים.חיפוש_מילה("ב", אותיות_בראשית()).תוצאות);
        }

        [Fact]
        public void ייצוא_לאקסל_ובחזרה()
        {
            var טבלה = new DataTable();
            טבלה.Columns.Add("טקסט");
            טבלה.Columns.Add("רגיל");
            טבלה.Rows.Add("שלום", "376");
            טבלה.Rows.Add("אב", "3");
            var קובץ = Path.Combine(Path.GetTempPath(), "ייצוא בדיקה.xlsx");

            CreateExcelFile.CreateExcelDocument(טבלה, קובץ);

            using (var מסמך = SpreadsheetDocument.Open(קובץ, false))
            {
                var שורות = מסמך.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>()
                    .Select(שורה => שורה.Elements<Cell>().Select(תא => תא.InnerText).ToArray()).ToArray();
                Assert.Equal(new[] { new[] { "טקסט", "רגיל" }, new[] { "שלום", "376" }, new[] { "אב", "3" } }, שורות);
            }
            File.Delete(קובץ);
        }
    }
}
