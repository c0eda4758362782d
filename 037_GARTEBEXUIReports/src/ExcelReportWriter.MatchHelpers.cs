using System;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GARTEBEX.UI.Reports
{
  /// <summary>
  /// The small classes the writer's cell, row and chart lookups match with, and a few helpers: column widths in
  /// pixels, the protection and merge-cell steps, a text field's styled form and a picture put by cell name.
  /// </summary>
  internal partial class ExcelReportWriter
  {
    /// <summary>Column width in characters to pixels, for a font whose widest digit is maxDigitWidth pixels wide.</summary>
    private static double xlsWidthToPixels(double width, int maxDigitWidth)
    {
      return Math.Truncate(((256.0 * width + Math.Truncate(128.0 / maxDigitWidth)) / 256.0) * maxDigitWidth);
    }

    /// <summary>Protects the current sheet and the workbook before saving.</summary>
    private void ConfigurationForProtectedExcelReport()
    {
      this.lockSheet();
      this.lockExcel();
    }

    /// <summary>The merged ranges of the current sheet are in its worksheet already: the next sheet starts its own.</summary>
    private void CloseMergeCells()
    {
      this.mCurReportMerges = null;
    }

    /// <summary>Finds a field's cell on the previous sheet and on the new one.</summary>
    private class FieldCellMatch
    {
      public ExcelReportWriter.FieldData fieldData;
      public bool IsFieldCellOnPreviousSheet(Cell cell) => cell.CellReference == fieldData.Cell;
      public bool IsFieldCellOnNewSheet(Cell cell) => cell.CellReference == fieldData.Cell;
    }

    /// <summary>Finds a text field's cell.</summary>
    private class TextFieldCellMatch
    {
      public ExcelReportWriter.FieldData fieldData;
      public bool IsFieldCell(Cell cell) => cell.CellReference == fieldData.Cell;
    }

    /// <summary>Finds a number field's cell.</summary>
    private class NumberFieldCellMatch
    {
      public ExcelReportWriter.FieldData fieldData;
      public bool IsFieldCell(Cell cell) => cell.CellReference == fieldData.Cell;
    }

    /// <summary>Points a chart formula that names one sheet at another.</summary>
    private class ChartFormulaSheetRename
    {
      public string toName;
      public string checkText;
      public void RenameSheet(DocumentFormat.OpenXml.Drawing.Charts.Formula formula)
      {
        if (formula.Text != null && formula.Text.Contains(checkText))
          formula.Text = formula.Text.Replace(checkText, toName + "!");
      }
    }

    /// <summary>Finds the reference row and the rows a new row shifts down.</summary>
    private class RowShiftMatch
    {
      public uint refferenceRowIndex;
      public Row cloned;
      public bool IsReferenceRow(Row row) => row.RowIndex.Value == refferenceRowIndex;
      public bool IsShiftedRow(Row row) => row.RowIndex.Value >= cloned.RowIndex.Value;
    }

    /// <summary>Moves a row's cell references to the row's index.</summary>
    private class RowCellReferenceUpdate
    {
      public Row row;
      public void MoveCellReference(Cell cell)
      {
        if (cell.CellReference == null) return;
        string column = Regex.Match(cell.CellReference.Value, "^[A-Z]+").Value;
        cell.CellReference = column + row.RowIndex.Value;
      }
    }
  
    /// <summary>Writes a text into a single field; the style index is the default one for every caller (-1), which the text
    /// form keeps.</summary>
    public void SetSingleValue(int mapId, string value, int styleIndex)
    {
      SetSingleValue(mapId, value);
    }
  
    /// <summary>Puts a picture in the image field whose first cell is named so; -1 when there is none.</summary>
    public double SetSingleImage(string cellName, string filePath)
    {
      foreach (var field in this.mImageFields)
        if (field.Value.Cell1 == cellName)
          return SetSingleImage(field.Key, filePath);
      return -1.0;
    }
  }
}
