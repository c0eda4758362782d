/*
 * Builds the details worksheet of an Excel takeoff report through Office interop: a merged title
 * in row 1, a units row 2 whose optional area and material banners depend on SumArea and SumMat,
 * column headers in row 3, then one data row per Volumes record from row 4 down. Records are
 * grouped by consecutive AOI values, and Report_AddEstTableTotalsHeaders writes a totals row
 * whenever the AOI changes and once more after the last record. When IncludeSurfaces is set,
 * surface names and classifications from the first two Surfaces rows are read once and repeated on
 * every data row. It ends by freezing the top three rows, setting indents, adding an autofilter on
 * the header row and autofitting the columns.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Brimeto.Sdk.Construction.Takeoff;
using static System.String;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private void Report_LayerTables(Worksheet sheet)
        {
            //get some high level stuff
            int row = 1;
            // rs is the text form of row used to build addresses such as "A1", so it has to be
            // refreshed every time row changes or writes land on the previous row.
            string rs = row.ToString();
            sheet.Name = ValidSheetName(AssemblyContext.GetResourceString("DetailsReport", true));
            sheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(191, 191, 191));
            // headerEnd is the right-hand edge for the title merge, the header formatting and the
            // final indent, filter and autofit ranges.
            string headerEnd = LastHeaderColumn();

            //Title
            Range cell = sheet.Range["A" + rs, headerEnd + rs];
            // The title range is merged first so the alignment, font and border below apply to the
            // single merged cell that WriteHeader then fills.
            cell.Merge(Type.Missing);
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Font.Bold = true;
            cell.Font.Size = cell.Font.Size + 2;
            cell.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThick;
            WriteHeader(cell, "DetailsReport");

            //units
            row++;
            rs = row.ToString();
            // The units banner spans F through M, the same span as the volume header cells placed
            // later in row 3 (F, H, J, K, L and M).
            cell = sheet.Range["F" + rs, "M" + rs];
            cell.Merge(Type.Missing);
            cell.Font.Bold = true;
            cell.Font.Size += 2;
            cell.Interior.Color = _sumColor;
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            string unitInfo = String.Format(Properties.Resources.UnitsUsed,
                AssemblyContext.GetResourceString("Volume", true), _gridUnits.VolumeAbbreviation());
            WriteText(cell, unitInfo, null);
            // rangeLetter tracks where the next optional banner starts, beginning at N just right
            // of the units banner.
            string rangeLetter = "N";

            //Sum Area
            if (SumArea)
            {
                // The area banner runs from rangeLetter to one column beyond it, matching the two
                // area header cells written in row 3.
                cell = sheet.Range[rangeLetter + rs, GetNextRangeLetter(rangeLetter, 1) + rs];
                cell.Merge(Type.Missing);
                cell.Font.Bold = true;
                cell.Font.Size += 2;
                cell.Interior.Color = _sumColor;
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                cell.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThick;
                WriteText(cell, String.Format(Properties.Resources.UnitsUsed,
                    AssemblyContext.GetResourceString("Area", true), _gridUnits.AreaAbbreviation()), null);
                rangeLetter = GetNextRangeLetter(rangeLetter, 2);
            }

            //Sum Mat
            if (SumMat)
            {
                // The material banner runs from rangeLetter to six columns beyond it, seven cells
                // in all, matching the seven material header cells in row 3.
                cell = sheet.Range[rangeLetter + rs, GetNextRangeLetter(rangeLetter, 6) + rs];
                cell.Merge(Type.Missing);
                cell.Font.Bold = true;
                cell.Font.Size += 2;
                cell.Interior.Color = _sumColor;
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                cell.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThick;
                WriteText(cell, String.Format(Properties.Resources.LayerTitle,
                    AssemblyContext.GetResourceString("Material", true),
                    AssemblyContext.GetResourceString("Area", true), _gridUnits.AreaAbbreviation(),
                    AssemblyContext.GetResourceString("Distance", true), _gridUnits.LinearAbbreviation()), null);
                rangeLetter = GetNextRangeLetter(rangeLetter, 6);
            }
            row++;
            rs = row.ToString();

            //table headers
            cell = sheet.Range["A" + rs, headerEnd + rs];
            cell.Font.Bold = true;
            cell.Font.Size += 1;
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;

            cell = sheet.Range["A" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _aoiColor;
            WriteHeader(cell, "AOI");

            cell = sheet.Range["B" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            WriteHeader(cell, "Material");

            cell = sheet.Range["F" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Font.Color = _cutFontColor;
            cell.Interior.Color = _cutColor;
            WriteHeader(cell, "BankCut");

            cell = sheet.Range["H" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _haulColor;
            WriteHeader(cell, "LooseHaulage");

            cell = sheet.Range["J" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _fillColor;
            WriteHeader(cell, "BankFillContribution");

            cell = sheet.Range["K" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _fillColor;
            cell.Font.Color = _fillFontColor;
            WriteHeader(cell, "Header6");

            cell = sheet.Range["L" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _fillColor;
            WriteHeader(cell, "Header7");

            cell = sheet.Range["M" + rs];
            cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            cell.Interior.Color = _haulColor;
            WriteHeader(cell, "Header8");

            // rangeLetter is reset to M, the last fixed header column. Each optional header sits
            // one GetNextColumnLetter step right of the previous one, so area, material and
            // surface headers follow in that order and shift left when a group is turned off.
            rangeLetter = "M";
            if (SumArea)
            {
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "AreaHeader1");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "AreaHeader2");
            }

            if (SumMat)
            {
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader1");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader2");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader3");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                WriteHeader(cell, "MaterialHeader4");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader5");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader6");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "MaterialHeader7");
            }

            //track this stuff over multiple tables
            string topSurface = Empty;
            string botSurface = Empty;
            string topOffset = Empty;
            string botOffset = Empty;
            if (IncludeSurfaces)
            {
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "TopStringSurface");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "TopStringOffset");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "BottomStringSurface");
                rangeLetter = GetNextColumnLetter(rangeLetter);
                cell = sheet.Range[rangeLetter + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteHeader(cell, "BottomStringOffset");

                // The first Surfaces row supplies the top surface and the second the bottom. The
                // offset columns show each row's Classification value.
                if (_quantities.Surfaces.Rows.Count >= 1)
                {
                    QuantitiesDataSet.SurfacesRow topSurfaceRow = _quantities.Surfaces[0];
                    topSurface = topSurfaceRow.Name;
                    topOffset = topSurfaceRow.Classification;
                }

                if (_quantities.Surfaces.Rows.Count >= 2)
                {
                    QuantitiesDataSet.SurfacesRow botSurfaceRow = _quantities.Surfaces[1];
                    botSurface = botSurfaceRow.Name;
                    botOffset = botSurfaceRow.Classification;
                }
            }

            row++;
            rs = row.ToString();
            // fromAoi holds the previous record's AOI. It starts Empty, so no totals row is
            // written before the first group.
            string fromAoi = Empty;

            foreach (QuantitiesDataSet.VolumesRow vr in _quantities.Volumes)
            {
                // rs is recomputed at the top of each pass because row was advanced at the end of
                // the previous pass.
                rs = row.ToString();
                cell = sheet.Range["A" + rs];
                string toAoi = vr.AOI;
                // A totals row is emitted only when the AOI differs from the previous record, so
                // grouping depends on Volumes being ordered by AOI. For AOIs X, X, Y starting at
                // row 4, X goes in rows 4 and 5, totals for X in row 6, Y in row 7, and the final
                // totals in row 8.
                if (toAoi != fromAoi)
                {
                    if (fromAoi != Empty)
                    {
                        //totals
                        Report_AddEstTableTotalsHeaders(sheet, fromAoi,
                                                            _quantities, row,
                                                            topSurface, topOffset, botSurface, botOffset);
                        // The totals row takes the current row, so the new group's first record
                        // moves one row down and cell is re-pointed at column A there.
                        row++;
                        rs = row.ToString();
                        cell = sheet.Range["A" + rs];
                    }
                }
                WriteText(cell, toAoi, null);
                cell = sheet.Range["B" + rs];
                WriteText(cell, vr.Material, null);
                cell = sheet.Range["F" + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                WriteNumber(cell, vr.BankCut);
                cell = sheet.Range["H" + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                WriteNumber(cell, vr.LooseHaulage);
                cell = sheet.Range["J" + rs];
                cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                WriteNumber(cell, vr.BankFillContribution);

                // In data rows the surface columns start four columns past headerEnd via
                // GetNextRangeLetter. They are not found by stepping from M the way the header
                // cells are.
                rangeLetter = GetNextRangeLetter(headerEnd, 4);
                if (IncludeSurfaces)
                {
                    cell = sheet.Range[rangeLetter + rs];
                    WriteText(cell, topSurface, null);
                    rangeLetter = GetNextColumnLetter(rangeLetter);
                    cell = sheet.Range[rangeLetter + rs];
                    WriteText(cell, topOffset, null);
                    rangeLetter = GetNextColumnLetter(rangeLetter);
                    cell = sheet.Range[rangeLetter + rs];
                    WriteText(cell, botSurface, null);
                    rangeLetter = GetNextColumnLetter(rangeLetter);
                    cell = sheet.Range[rangeLetter + rs];
                    WriteText(cell, botOffset, null);
                }

                // fromAoi is updated only after the row is written, so the next record compares
                // against this record's AOI.
                fromAoi = toAoi;
                row++;
            }

            //Last Total
            Report_AddEstTableTotalsHeaders(sheet, fromAoi, _quantities, row,
                topSurface, topOffset, botSurface, botOffset);
            // The final totals call above covers the last group, which the loop never closes. Row
            // then moves past that totals row.
            row++;
            // These settings act on the application's active window, not on sheet. Splitting after
            // row 3 and then freezing keeps the title, units and header rows visible while
            // scrolling.
            _application.ActiveWindow.SplitRow = 3;
            _application.ActiveWindow.View = XlWindowView.xlNormalView;
            // Any exception from freezing panes is swallowed, so the report still finishes, just
            // without frozen rows.
            try
            {
                _application.ActiveWindow.FreezePanes = true;
            }
            catch { }
            // This indents only the header row. The next two lines apply the indent to entire
            // columns, so their row bounds have no effect.
            sheet.Range["A" + 3, headerEnd + 3].IndentLevel = 1;
            sheet.Range["A" + 3, "B" + (row + 1)].EntireColumn.IndentLevel = 1;
            sheet.Range["B" + 3, headerEnd + (row + 1)].EntireColumn.IndentLevel = 1;
            cell = sheet.Range["A" + 3, headerEnd + 3];
            // The autofilter is anchored on the header row A3:headerEnd3. Field 1 with no criteria
            // turns filtering on and shows the drop-downs without hiding any rows.
            cell.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);
            // Autofit runs last, after all data and totals rows are written, so the column widths
            // take every value into account.
            sheet.Range["A" + 3, headerEnd + (row + 1)].EntireColumn.AutoFit();
        }
    }
}
