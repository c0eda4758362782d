/*
 * Builds the Quantities worksheet of an Excel report through Office interop: it names and colours
 * the tab and writes a merged title. When the quantities data set holds existing-area rows, it
 * then writes a two-row header and one row per record, and finishes by freezing panes, indenting
 * and auto-fitting columns. WriteQuantities reads instance state from the partial class
 * (m_Quantities, m_Units, m_HeadingColor, m_Application) and uses its cell writers. A single
 * running row counter ties the header, the data rows and the final formatting ranges together.
 * ReplaceInvalidChars turns resource text into a usable sheet name.
 */
using System;
using System.Drawing;
using System.Text;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.ConstructionApp;
using Brimeto.Sdk.ConstructionApp.ExportPoints;
using Brimeto.Sdk.ConstructionApp.Points;
using Brimeto.Sdk.ConstructionApp.Report;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.ReportEngine;
using Microsoft.Office.Interop.Excel;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    { 
        /// <summary>
        /// Writes the Quantities section of the report
        /// </summary>
        private void WriteQuantities(Microsoft.Office.Interop.Excel.Worksheet xlSheet)
        {
            // The localized "Quantities" text is passed through ReplaceInvalidChars before it
            // becomes the tab name.
            xlSheet.Name = ReplaceInvalidChars(AssemblyContext.GetResourceString("Quantities", true));
            xlSheet.Tab.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(84, 130, 53));

            // A3:Z4 is merged into one title block, and its bottom edge gets a medium border.
            var quantities = xlSheet.Range["A3", "Z4"];
            quantities.Merge();
            quantities.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;

            quantities = xlSheet.Range["A3"];
            quantities.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            quantities.Font.Bold = true;
            quantities.Font.Size += 4;

            WriteResourceText(quantities, "Quantities");

            // The counter starts at row 4, the first header row. If there are no existing-area
            // rows, it stays at 4, so the closing ranges end at row 5.
            int row = 4; string rowStr = row.ToString();

            if (m_Quantities.ExistingAreaQuantities.Count > 0)
            {
                quantities = xlSheet.Range["A" + rowStr];

                quantities.Font.Bold = true;
                WriteResourceText(quantities, "Area of Interest");

                quantities = xlSheet.Range["B" + rowStr];

                quantities.Font.Bold = true;
                WriteResourceText(quantities, "Layer");

                quantities = xlSheet.Range["C" + rowStr];

                quantities.Font.Bold = true;
                quantities.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteResourceText(quantities, "Extents");

                quantities = xlSheet.Range["E" + rowStr];

                quantities.Font.Bold = true;
                quantities.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                WriteResourceText(quantities, "Surface Extents");

                // The second header row sits one row below the first. The data rows start at the
                // row after that, because the loop increments row before writing.
                row++;
                rowStr = row.ToString();
                quantities = xlSheet.Range["B" + rowStr];

                quantities.Font.Bold = true;
                quantities.Interior.Color = m_HeadingColor;
                WriteResourceText(quantities, "Improvement");

                quantities = xlSheet.Range["G" + rowStr];

                quantities.Font.Bold = true;
                quantities.Interior.Color = m_HeadingColor;
                WriteResourceText(quantities, "Material");

                quantities = xlSheet.Range["H" + rowStr];

                quantities.Font.Bold = true;
                quantities.Interior.Color = m_HeadingColor;
                string strThickness = AssemblyContext.GetResourceString("Thickness (ft)", true), thickness = "";

                // The first row whose thickness yields a non-empty unit from QuantityUnit supplies
                // the unit for the Thickness heading. If no row yields one, the heading is left
                // without a unit suffix.
                foreach(QuantitiesDataSet.ExistingAreaQuantitiesRow row1 in m_Quantities.ExistingAreaQuantities)
                {
                    thickness = QuantityUnit(row1.DisplayThickness);
                    if(thickness.Length > 0)
                    {
                        break;
                    }
                }

                if (thickness.Length > 0)
                    strThickness = string.Concat(strThickness, "(", thickness, "')");

                WriteValue(quantities, strThickness, null);

                quantities = xlSheet.Range["I" + rowStr];
                quantities.Font.Bold = true;
                quantities.Interior.Color = m_HeadingColor;
                WriteValue(quantities, string.Format("{0} ({1})", AssemblyContext.GetResourceString("Surface Area", true), m_Units.VolumeAbbreviation()), null);

                // row - 1 is the first header row, so the medium bottom border is drawn under the
                // whole two-row header across A to I.
                quantities = xlSheet.Range[("A" + (row-1)), ("I" + rowStr)];
                quantities.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;

                // Each record gets one sheet row. For example, with two records, the headers use
                // rows 4 and 5, the data uses rows 6 and 7, and row ends at 7.
                foreach (QuantitiesDataSet.ExistingAreaQuantitiesRow row1 in m_Quantities.ExistingAreaQuantities)
                {
                    row++;
                    rowStr = row.ToString(); 

                    quantities = xlSheet.Range["A" + rowStr];
                    WriteValue(quantities, row1.AOI, null);
                    quantities = xlSheet.Range["B" + rowStr];
                    // Material rows show their layer in column B. Other rows show their
                    // improvement.
                    if(row1.IsMaterial)
                    {
                        WriteValue(quantities, row1.MaterialLayer, null);
                    }
                    else
                    {
                        WriteValue(quantities, row1.Improvement, null);
                    }

                    string strExtents = "";
                    string nagiveExtents = "";
                    // DisplayArea goes to exactly one column pair. When SurfaceAreaFlag is set, it
                    // goes to E/F (Surface Extents); otherwise it goes to C/D (Extents). The other
                    // pair receives an empty string.
                    if (row1.SurfaceAreaFlag == true)
                    {
                        nagiveExtents = TrimDisplay(row1.DisplayArea);
                    }
                    else
                    {
                        strExtents  = TrimDisplay(row1.DisplayArea);
                    }

                    // SplitDisplayedQuantity returns the value part, which is written
                    // right-aligned in C. Its strN output is written left-aligned in the
                    // neighbouring D cell.
                    strExtents = SplitDisplayedQuantity(strExtents, out string strN, out string strE, out string strZ);
                    quantities = xlSheet.Range["C" + rowStr];
                    quantities.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    WriteDisplayedQuantity(quantities, strExtents, 7);
                    quantities = xlSheet.Range["D" + rowStr];
                    quantities.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    WriteDisplayedQuantity(quantities, strN, 7);

                    // The same split is applied to the surface-area text, giving E and F. The strN
                    // variable is reused, so F receives this call's output and not the earlier
                    // one.
                    nagiveExtents = SplitDisplayedQuantity(nagiveExtents, out strN, out strE, out strZ);
                    quantities = xlSheet.Range["E" + rowStr];
                    quantities.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    WriteDisplayedQuantity(quantities, nagiveExtents, 7);
                    quantities = xlSheet.Range["F" + rowStr];
                    quantities.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    WriteDisplayedQuantity(quantities, strN, 7);

                    quantities = xlSheet.Range["G" + rowStr];
                    WriteValue(quantities, row1.Material, null);

                    quantities = xlSheet.Range["H" + rowStr];
                    WritePlainText(quantities, QuantityNumber(row1.DisplayThickness));

                    if(row1.Volume != 0)
                    {
                        quantities = xlSheet.Range["I" + rowStr];
                        WriteDisplayedVolume(quantities, null, row1.Volume);
                    }

                    if(row1.IsMaterial)
                    {
                        quantities = xlSheet.Range["A" + rowStr, "I" + rowStr];
                        quantities.Interior.Color = m_HeadingColor;
                    }
                    
                }

                
            }

            // These settings act on the application's active window, not on xlSheet. Rows 1 to 3
            // are kept frozen when the active sheet scrolls.
            m_Application.ActiveWindow.SplitRow = 3;
            m_Application.ActiveWindow.View = Microsoft.Office.Interop.Excel.XlWindowView.xlNormalView;
            m_Application.ActiveWindow.FreezePanes = true;
            // Because EntireColumn is used, the indent applies to whole columns A and B. The row
            // bounds (one past the last written row) only choose which columns are affected.
            xlSheet.Range["A4", "B" + (row + 1)].EntireColumn.IndentLevel = 1;
            xlSheet.Range["G4", "G" + (row + 1)].EntireColumn.IndentLevel = 1;

            xlSheet.Range["A1", "A3"].IndentLevel = 1;
            xlSheet.Range["A4", "I" + (row + 1)].EntireColumn.AutoFit();

            quantities = xlSheet.Range["B3", "D3"];
            quantities.Merge();

            quantities = xlSheet.Range["E3", "K3"];
            quantities.Merge();
        }

        /// <summary>
        /// Limits the length for a sheet name.
        /// </summary>
        /// <param name="mText"></param>
        /// <returns></returns>
        private string ReplaceInvalidChars(string mText)
        {
            // Each of these seven characters is replaced with an underscore rather than removed.
            // For example, "Cut/Fill [Summary]" becomes "Cut_Fill _Summary_".
            char[] invalidChars = { '\\', '/', '?', '*', '[', ']', ':' };

            var sb = new StringBuilder();

            // mText must not be null, because the foreach would throw on a null string.
            foreach (char c in mText)
            {
                if (Array.Exists(invalidChars, element => element == c))
                {
                    sb.Append("_");
                }
                else
                {
                    sb.Append(c);
                }
            }

            var s = sb.ToString();
            // After replacement, at most the first 30 characters are kept. A 35-character name is
            // therefore cut to 30, and shorter names are returned whole.
            return s.Length > 30 ? s.Substring(0, 30) : s;
        }

        /// <summary>
        /// The members take the implicit values 0 to 5 in declaration order, from BankCut = 0 to
        /// LooseWaste = 5. Reordering them changes those numbers.
        /// </summary>
        private enum EarthenMaterialColumns
        {
            BankCut,
            LooseHaulage,
            BankFillContribution,
            BankFillRequired,
            BankExcess,
            LooseWaste
        }

    #region Temporary
    /// <summary>
    /// Pairs a string key with an integer index. The constructor assigns both through the
    /// properties, which accept any value, including a null key.
    /// </summary>
    private class CutFill
        {
            private string _key;
            private int _index;
            public string Key
            {
                get
                {
                    return _key;
                }
                set
                {
                    _key = value;
                }
            }
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }
            public CutFill(string key, int index)
            {
                Key = key;
                Index = index;
            }
        }
    #endregion
    }
}
