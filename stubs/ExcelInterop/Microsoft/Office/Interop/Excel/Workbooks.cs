// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Workbooks: opens .xlsx files (read through EPPlus) and makes new workbooks.
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> _books = new List<Workbook>();

        internal Workbooks(Application app) { Application = app; }

        public Application Application { get; }
        public int Count => _books.Count;

        public Workbook Add(object template)
        {
            var book = new Workbook(this);
            book.Sheets.Add();
            _books.Add(book);
            return book;
        }

        /// <summary>Opens a workbook file; the other arguments of the automation call are ignored.</summary>
        public Workbook Open(object filename, params object[] options)
        {
            var path = (string)filename;
            if (!File.Exists(path)) throw new FileNotFoundException("workbook not found", path);
            var book = new Workbook(this);
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                foreach (var ws in package.Workbook.Worksheets)
                {
                    var sheet = (Worksheet)book.Sheets.Add();
                    sheet.Name = ws.Name;
                    sheet.Visible = ws.Hidden == eWorkSheetHidden.Visible ? XlSheetVisibility.xlSheetVisible
                        : ws.Hidden == eWorkSheetHidden.Hidden ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVeryHidden;
                    if (ws.Dimension == null) continue;
                    // Only values are loaded; formulas and formats are dropped, unlike Excel,
                    // which keeps them.
                    for (int r = ws.Dimension.Start.Row; r <= ws.Dimension.End.Row; r++)
                        for (int c = ws.Dimension.Start.Column; c <= ws.Dimension.End.Column; c++)
                            sheet.SetCell(r, c, ws.Cells[r, c].Value);
                }
            }
            book.FullName = path;
            _books.Add(book);
            return book;
        }

        internal void Remove(Workbook book) => _books.Remove(book);

        internal Workbook Last => _books.Count == 0 ? null : _books[_books.Count - 1];

        internal void CloseAll()
        {
            foreach (var b in _books.ToArray()) b.Close(false, null, null);
        }
    }
}
