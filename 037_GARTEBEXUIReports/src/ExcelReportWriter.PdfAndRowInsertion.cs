/*
 * Exports a workbook to PDF by driving Excel through COM, opens a file in Excel, and inserts a row
 * into the current worksheet's OpenXML sheet data. InsertRow deep-clones a reference row at the
 * target index, shifts the selected following rows down by one, and rewrites cell references
 * through UpdateCells.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Win32;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Utils;

namespace GARTEBEX.UI.Reports
{
  internal partial class ExcelReportWriter: IDisposable
  {
    public static void ConvertExcelToPdf(string excelPath, string pdfPath)
    {
      object fileFormat = null, quality = null;
      dynamic excel = null;
      dynamic workbooks = null;
      dynamic workbook = null;

      try
      {
        // Excel is late-bound through its ProgID and dynamic calls, so no interop assembly is
        // referenced.
        excel = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
        excel.Visible = false;
        excel.DisplayAlerts = false;

        workbooks = excel.Workbooks;

        workbook = workbooks.Open(excelPath);
        fileFormat = 0;
        quality = 0;
        // In the Excel object model, type 0 is xlTypePDF and quality 0 is xlQualityStandard.
        workbook.ExportAsFixedFormat(fileFormat, pdfPath, quality, true, true, Type.Missing, Type.Missing, false, Type.Missing);
      }
      finally
      {
        if (workbook != null)
          workbook.Close();

        if (excel != null)
          excel.Quit();

        // Forcing a collection lets the released COM wrappers be finalized, which helps the Excel
        // process exit.
        GC.Collect();
      }
    }

    public static bool LaunchExcel(string path)
    {
      // Only a registered Excel.Application ProgID counts as Excel being installed, and excel.exe
      // is launched with the /r switch.
      if (Registry.ClassesRoot.OpenSubKey("Excel.Application") != null)
      {
        Process.Start("excel.exe", "/r \"" + path + "\"");
        return true;
      }

      return false;
    }

    public static bool InsertRow(ExcelReportWriter writer, uint rowIndex, uint referenceRowIndex = 0)
    {
      SheetData sheetData = null;
      Row referenceRow = null;
      uint firstRowIndex = default(uint);

      RowShiftMatch closure = new RowShiftMatch();

      closure.refferenceRowIndex = referenceRowIndex;

      sheetData = writer.mCurReportWsp.Worksheet.GetFirstChild<SheetData>();

      referenceRow = sheetData.Elements<Row>().FirstOrDefault(closure.IsReferenceRow);

      if (referenceRow == null)
      {
        // When no reference row exists, an empty one is appended, so the clone becomes a blank
        // row.
        referenceRow = new Row { RowIndex = closure.refferenceRowIndex };
        sheetData.Append(referenceRow);
      }

      closure.cloned = (Row)referenceRow.CloneNode(true);
      closure.cloned.RowIndex = rowIndex;
      UpdateCells(closure.cloned);

      // Each row the predicate selects moves down one index, and its cell references are updated
      // to match.
      IEnumerable<Row> rowsToShift = sheetData.Elements<Row>().Where(closure.IsShiftedRow);
      Row firstRow = rowsToShift.FirstOrDefault();
      rowsToShift.ForEach((Row r) => {
                  r.RowIndex.Value++;
                  UpdateCells(r);
                }
              );

      firstRow.InsertBeforeSelf(closure.cloned);
      firstRowIndex = firstRow.RowIndex.Value;

      // If the first shifted row still holds the new index, it is removed so no two rows share
      // that index.
      if (firstRowIndex.Equals(closure.cloned.RowIndex.Value))
        firstRow.Remove();

      return true;
    }

    private static void UpdateCells(Row row)
    {
      RowCellReferenceUpdate closure = new RowCellReferenceUpdate();

      closure.row = row;
      closure.row.Elements<Cell>().ForEach(closure.MoveCellReference);
    }
  }
}
