// A stand-in written for this program: it replaces the outside ExportToExcel library, which
// cannot be had, with only the member the program calls, and writes the .xlsx file through
// DocumentFormat.OpenXml.
using System;
using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExportToExcel
{
    public static class CreateExcelFile
    {
        // Writes one worksheet: a header row of the column names, then one row per DataRow in
        // order, every cell as an inline string. Errors are thrown to the caller, not swallowed.
        public static bool CreateExcelDocument(DataTable dt, string xlsxFilePath)
        {
            if (dt == null)
                throw new ArgumentNullException(nameof(dt));

            using (var document = SpreadsheetDocument.Create(xlsxFilePath, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                var sheetData = new SheetData();

                var header = new Row();
                foreach (DataColumn column in dt.Columns)
                    header.Append(TextCell(column.ColumnName));
                sheetData.Append(header);

                foreach (DataRow dataRow in dt.Rows)
                {
                    var row = new Row();
                    // Convert.ToString turns DBNull (a cell never set) into an empty string.
                    foreach (var value in dataRow.ItemArray)
                        row.Append(TextCell(Convert.ToString(value)));
                    sheetData.Append(row);
                }

                worksheetPart.Worksheet = new Worksheet(sheetData);
                workbookPart.Workbook = new Workbook(new Sheets(new Sheet
                {
                    Id = workbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = "Sheet1"
                }));
            }

            return true;
        }

        static Cell TextCell(string text)
        {
            var value = new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve };
            return new Cell(new InlineString(value)) { DataType = CellValues.InlineString };
        }
    }
}
