/*
 * Keeps field layouts keyed by map id and writes text, number and image values into the current
 * report worksheet. Each map id given a value through SetSingleValue is recorded in
 * mSingleValueFieldIds. PrepareNewSheet switches to the last sheet in the workbook. With a reset,
 * it uses that list to copy values flagged ShouldCopyToNewSheet from the previous sheet; without
 * one, it clears the list. The remaining methods clone a cell format with a new number format,
 * drop cached results from formula cells, recolor bar chart data points and rewrite sheet names
 * inside chart formulas, all on the current worksheet part.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using CellFormat = DocumentFormat.OpenXml.Spreadsheet.CellFormat;
using Color = System.Drawing.Color;

namespace GARTEBEX.UI.Reports
{
internal partial class ExcelReportWriter : IDisposable
{
    /// <summary>
    /// Finds the cell by reference on the current sheet and locates the format its StyleIndex
    /// points to. It appends a deep copy of that format with the given number format id and returns
    /// the new format's index, which is the new count minus one (five formats become six, so 5 is
    /// returned). The cell itself keeps its old style; the caller must assign the returned index.
    /// Returns -1 when there is no styles part, no such cell or no format at that index.
    /// </summary>
    public int CreateCellFormatiWithNumFormat(uint iConFormat, string celRef)
    {
        if (this.mSpreadsheetDocument.WorkbookPart.GetPartsOfType<WorkbookStylesPart>().FirstOrDefault() is WorkbookStylesPart workbookStylesPart2 && workbookStylesPart2.Stylesheet != null && workbookStylesPart2.Stylesheet.CellFormats != null)
        {
            Cell indexedCellInWorkBook = this.mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault<Cell>((Func<Cell, bool>) (hx => hx.CellReference == celRef));
            if (indexedCellInWorkBook == null)
                return -1;
            CellFormat original = (CellFormat) null;
            uint num = 0;
            foreach (OpenXmlElement cellFormat in (OpenXmlElement) workbookStylesPart2.Stylesheet.CellFormats)
            {
                // A cell without a StyleIndex uses format 0, so the null case falls back to zero.
                if (num == (indexedCellInWorkBook.StyleIndex?.Value ?? 0U) && cellFormat is CellFormat cellFormat2)
                {
                    original = cellFormat2;
                    break;
                }
                ++num;
            }
            if (original == null)
                return -1;
            CellFormat newElFormat = (CellFormat) original.CloneNode(true);
            newElFormat.NumberFormatId = iConFormat;
            newElFormat.ApplyNumberFormat = BooleanValue.FromBoolean(true);
            workbookStylesPart2.Stylesheet.CellFormats.AppendChild<CellFormat>(newElFormat);
            // The count attribute is rewritten from the real child count so it stays in step with
            // the appended format.
            workbookStylesPart2.Stylesheet.CellFormats.Count = UInt32Value.FromUInt32((uint) workbookStylesPart2.Stylesheet.CellFormats.ChildElements.Count);
            ((OpenXmlPartRootElement) workbookStylesPart2.Stylesheet).Save();
            return (int) workbookStylesPart2.Stylesheet.CellFormats.Count.Value - 1;
        }
        return -1;
    }

  public void AddSingleFieldLayout(int mapId, ExcelReportWriter.FieldData data)
  {
    this.mTextFields.Add(mapId, data);
  }

  public void AddSingleImageFieldLayout(int mapId, ExcelReportWriter.ImageFieldData data)
  {
    this.mImageFields.Add(mapId, data);
  }

  /// <summary>
  /// Formula layouts go into their own collection, so SetSingleValue never finds these map ids.
  /// </summary>
  public void AddReportFieldLayout(int mapId, ExcelReportWriter.FieldData data)
  {
    this.formulaFields.Add(mapId, data);
  }

  public void PrepareNewSheet(bool isReset, bool appendToNewSheet = true)
  {
    ExcelReportWriter.MakeCopyOfWS(this.mSpreadsheetDocument);
    if (appendToNewSheet)
      this.CloseMergeCells();
    // Captured before mCurReportSheet is reassigned, so this is the previous sheet's part, which
    // the reset copy reads from.
    WorksheetPart partById = (WorksheetPart) this.mSpreadsheetDocument.WorkbookPart.GetPartById(this.mCurReportSheet.Id);
    this.mCurReportMerges = (MergeCells) null;
    this.mCurReportNumber = 0;
    // The newly current sheet is always the last one in the workbook's sheet list.
    this.mCurReportSheet = this.mSpreadsheetDocument.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Last<Sheet>();
    this.mCurReportWsp = (WorksheetPart) this.mSpreadsheetDocument.WorkbookPart.GetPartById(this.mCurReportSheet.Id);
    this.mNeedToPrepareNewSheet = false;
    if (isReset)
    {
      foreach (int index in this.mSingleValueFieldIds)
      {
        ExcelReportWriter.FieldCellMatch fieldMatch = new ExcelReportWriter.FieldCellMatch();
        fieldMatch.fieldData = this.mTextFields[index];
        if (fieldMatch.fieldData.ShouldCopyToNewSheet)
        {
          // The cell is looked up on the previous sheet and again on the new one; nothing is
          // copied unless both lookups succeed.
          Cell previousSheetCell = partById.Worksheet.Descendants<Cell>().FirstOrDefault<Cell>(new Func<Cell, bool>(fieldMatch.IsFieldCellOnPreviousSheet));
          Cell newSheetCell = this.mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault<Cell>(new Func<Cell, bool>(fieldMatch.IsFieldCellOnNewSheet));
          if (previousSheetCell != null && newSheetCell != null)
          {
            // The previous cell's InnerText is written as a string, so a number copied this way
            // becomes text on the new sheet.
            newSheetCell.CellValue = new CellValue(previousSheetCell.InnerText);
            newSheetCell.DataType = (EnumValue<CellValues>) CellValues.String;
          }
        }
      }
    }
    else
      this.mSingleValueFieldIds.Clear();
    // Copying the handler to a local before the null check keeps the check and the call on the
    // same delegate.
    EventHandler<WorksheetPart> work = this.OnPrepareNewSheet;
    if (work == null)
      return;
    work((object) this, this.mCurReportWsp);
  }

  /// <summary>
  /// Unknown map ids are ignored. The cell is found with the match predicate first and otherwise
  /// through xlsGetCell with the configured cell reference. The id is recorded once so
  /// PrepareNewSheet can carry it over.
  /// </summary>
  public void SetSingleValue(int mapId, string value)
  {
    if (!this.mTextFields.ContainsKey(mapId))
            return;
    ExcelReportWriter.TextFieldCellMatch textFieldMatch = new ExcelReportWriter.TextFieldCellMatch();
    textFieldMatch.fieldData = this.mTextFields[mapId];
    Cell indexedCellInWorkBook = this.mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault<Cell>(new Func<Cell, bool>(textFieldMatch.IsFieldCell));
    if (indexedCellInWorkBook == null)
      indexedCellInWorkBook = this.xlsGetCell(textFieldMatch.fieldData.Cell);
    if (indexedCellInWorkBook != null)
    {
      indexedCellInWorkBook.CellValue = new CellValue(value);
      indexedCellInWorkBook.DataType = (EnumValue<CellValues>) CellValues.String;
      if (!this.mSingleValueFieldIds.Contains(mapId))
                this.mSingleValueFieldIds.Add(mapId);
    }
  }

  /// <summary>
  /// Same lookup and recording as the text overload, but it stores a number. The default styleIndex
  /// of -1 leaves the cell's style unchanged; a non-negative value, such as one returned by
  /// CreateCellFormatiWithNumFormat, replaces it.
  /// </summary>
  public void SetSingleValue(int mapId, double value, int styleIndex = -1)
  {
    if (!this.mTextFields.ContainsKey(mapId))
      return;
    ExcelReportWriter.NumberFieldCellMatch numberFieldMatch = new ExcelReportWriter.NumberFieldCellMatch();
    numberFieldMatch.fieldData = this.mTextFields[mapId];
    Cell indexedCellInWorkBook = this.mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault<Cell>(new Func<Cell, bool>(numberFieldMatch.IsFieldCell));
    if (indexedCellInWorkBook == null)
      indexedCellInWorkBook = this.xlsGetCell(numberFieldMatch.fieldData.Cell);
    if (indexedCellInWorkBook != null)
    {
      // The invariant culture always gives a period as the decimal separator, so 1234.5 is written
      // as "1234.5" whatever the current locale.
      indexedCellInWorkBook.CellValue = new CellValue(value.ToString(CultureInfo.InvariantCulture));
      indexedCellInWorkBook.DataType = (EnumValue<CellValues>) CellValues.Number;
      if (styleIndex >= 0)
        indexedCellInWorkBook.StyleIndex = (UInt32Value) (uint) styleIndex;
      if (!this.mSingleValueFieldIds.Contains(mapId))
                this.mSingleValueFieldIds.Add(mapId);
    }
  }

  /// <summary>
  /// Removes the cached result of every formula cell on the current sheet, so shown values appear
  /// only after the spreadsheet application recalculates.
  /// </summary>
  public void RemoveAllCellValuesHaveFormula()
  {
    // The cells are collected into a list before any value is removed, so the tree is not changed
    // while it is being enumerated.
    foreach (Cell cell in Enumerable.ToList<Cell>(Enumerable.Where<Cell>(this.mCurReportWsp.Worksheet.Descendants<Cell>(), (Func<Cell, bool>) (x => x.CellFormula != null))))
    {
      if (cell != null)
      {
        CellValue cellValue = cell.CellValue;
        if (cellValue != null)
          cellValue.Remove();
      }
    }
  }

  /// <summary>
  /// Searches the charts of the current sheet's drawings for the first bar series whose data point
  /// count equals the number of colors. Within that series, only points that already have a solid
  /// fill are recolored.
  /// </summary>
  public void SetChartColors(Color[] colors)
  {
        foreach (OpenXmlElement openXmlElement in Enumerable.SelectMany<ChartPart, OpenXmlElement>(this.mCurReportWsp.DrawingsPart.ChartParts, (Func<ChartPart, IEnumerable<OpenXmlElement>>) (x => x.ChartSpace)))
        {
            foreach (PlotArea plotArea in Enumerable.OfType<PlotArea>((System.Collections.IEnumerable) openXmlElement))
            {
                foreach (BarChart barChart in Enumerable.OfType<BarChart>((System.Collections.IEnumerable) plotArea))
                {
                    foreach (BarChartSeries barChartSeries in Enumerable.OfType<BarChartSeries>((System.Collections.IEnumerable) barChart))
                    {
                        List<DataPoint> list = Enumerable.ToList<DataPoint>(Enumerable.OfType<DataPoint>((System.Collections.IEnumerable) barChartSeries));
                        if (Enumerable.Count<Color>((IEnumerable<Color>) colors) == Enumerable.Count<DataPoint>((IEnumerable<DataPoint>) list))
                        {
                            for (int index = 0; index < list.Count; ++index)
                            {
                                // The colors are applied in reverse order. With three colors and
                                // three points, colors[0] goes to the last point and colors[2] to
                                // the first.
                                SolidFill solidFill = Enumerable.FirstOrDefault(Enumerable.OfType<SolidFill>((System.Collections.IEnumerable) list[list.Count - 1 - index].ChartShapeProperties));
                                if (solidFill != null)
                                {
                                    Color color = colors[index];
                                    solidFill.RemoveAllChildren();
                                    // The color is written as lowercase hex RGB without alpha; for
                                    // example, R=255, G=128, B=0 gives "ff8000".
                                    string hexBinaryValue = $"{color.R:x2}{color.G:x2}{color.B:x2}";
                                    solidFill.AppendChild<RgbColorModelHex>(new RgbColorModelHex()
                                    {
                                        Val = ((HexBinaryValue)hexBinaryValue)
                                    });
                                }
                            }
                            // Returning after the first matching series leaves every later series
                            // and chart unchanged.
                            return;
                        }
                    }
                }
            }
        }
  }

  /// <summary>
  /// Depth-first walk that calls the action on every chart Formula element, the starting element
  /// included, and still descends into that formula's children.
  /// </summary>
  private void VisitChartFormulas(OpenXmlElement element, Action<DocumentFormat.OpenXml.Drawing.Charts.Formula> action)
  {
    if (element is DocumentFormat.OpenXml.Drawing.Charts.Formula formula)
      action(formula);
    foreach (OpenXmlElement child in element)
      this.VisitChartFormulas(child, action);
  }

  public void PostProcessReplaceSheetName(string fromName, string toName)
  {
    ExcelReportWriter.ChartFormulaSheetRename formulaRename = new ExcelReportWriter.ChartFormulaSheetRename();
    formulaRename.toName = toName;
    // The match text ends with "!", so only sheet-qualified references to fromName are selected.
    formulaRename.checkText = fromName + "!";
    Action<DocumentFormat.OpenXml.Drawing.Charts.Formula> action = new Action<DocumentFormat.OpenXml.Drawing.Charts.Formula>(formulaRename.RenameSheet);
    // Every chart part of the current sheet's drawings is visited, so each chart formula on that
    // sheet gets the rename action.
    foreach (OpenXmlElement element in Enumerable.SelectMany<ChartPart, OpenXmlElement>(this.mCurReportWsp.DrawingsPart.ChartParts, (Func<ChartPart, IEnumerable<OpenXmlElement>>) (x => x.ChartSpace)))
      this.VisitChartFormulas(element, action);
  }

  /// <summary>
  /// Returns -1.0 for an unregistered map id. Otherwise it returns addPicture's result for the
  /// layout's two anchor cells, expandable flag and margin.
  /// </summary>
  public double SetSingleImage(int mapId, string filePath)
  {
    if (!this.mImageFields.ContainsKey(mapId))
      return -1.0;
    ExcelReportWriter.ImageFieldData imageFieldData = this.mImageFields[mapId];
    return this.addPicture(imageFieldData.Cell1, imageFieldData.Cell2, filePath, imageFieldData.Expandable, imageFieldData.Margin);
  }
}
}
