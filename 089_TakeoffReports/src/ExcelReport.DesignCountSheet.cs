using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private int AddDesignCountSheet(Workbook workbook, int sheetPosition)
        {
            if (this.m_Quantities.DesignCountQuantities.Count <= 0)
            {
                return 0;
            }
            Worksheet worksheet1 = this.GetWorksheet(workbook, sheetPosition);
            worksheet1.Name = this.SafeSheetName(AssemblyContext.GetResourceString("FunctionPointAbbreviation", true));
            worksheet1.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(0, 87, 35));
            int num1 = 1;
            string str = num1.ToString();
            if (this.m_Quantities.DesignCountQuantities.Count > 0)
            {
                Range cell = worksheet1.Range["B" + str, "G" + str];
                cell.Merge(Type.Missing);
                cell.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
                cell = worksheet1.Range["B" + str, Type.Missing];
                Microsoft.Office.Interop.Excel.Font font = cell.Font;
                font.Size = font.Size + 1;
                cell.Font.Bold = true;
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                this.WriteResourceText(cell, "Header");
                num1 = checked(num1 + 1);

                str = num1.ToString();
                cell = worksheet1.Range["B" + str, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "OnEntireSite");
                cell = worksheet1.Range["A" + str, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "AOI");
                cell = worksheet1.Range["C" + str, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "CountOfFeature");
                cell = worksheet1.Range["D" + str, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "Feature");
                cell = worksheet1.Range["E" + str, Type.Missing];
                cell.Font.Bold = true;
                cell.IndentLevel = 1;
                this.WriteResourceText(cell, "Count");
                cell = worksheet1.Range["F" + str, Type.Missing];
                cell.IndentLevel = 1;
                cell.Font.Bold = true;
                this.WriteValue(cell, AssemblyContext.GetResourceString("TakeoffReportName", true) + " - " + AssemblyContext.GetResourceString("DesignCount", true) + " - ", null);
                cell = worksheet1.Range["G" + str, Type.Missing];
                cell.Font.Bold = true;
                cell.IndentLevel = 1;
                this.WriteResourceText(cell, "Total");
                cell = worksheet1.Range["B" + str, "G" + str];
                cell.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;

                QuantitiesDataSet.DesignCountQuantitiesDataTable quantitiesDataTable = new QuantitiesDataSet.DesignCountQuantitiesDataTable();
                this.m_Quantities.DesignCountQuantities.DefaultView.Sort = "UserCategory ASC";
                quantitiesDataTable.Load(this.m_Quantities.DesignCountQuantities.DefaultView.ToTable().CreateDataReader());
                using (IEnumerator<QuantitiesDataSet.DesignCountQuantitiesRow> enumerator = quantitiesDataTable.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        QuantitiesDataSet.DesignCountQuantitiesRow current = enumerator.Current;
                        num1 = checked(num1 + 1);
                        str = num1.ToString();
                        cell = worksheet1.Range["B" + str, Type.Missing];
                        this.WriteValue(cell, current.UserCategory, null);
                        cell = worksheet1.Range["A" + str, Type.Missing];
                        this.WriteValue(cell, current.AOI, null);
                        cell = worksheet1.Range["C" + str, Type.Missing];
                        this.WriteValue(cell, current.Improvement, null);
                        cell = worksheet1.Range["D" + str, Type.Missing];
                        this.WriteValue(cell, current.LayerCategory, null);
                        cell = worksheet1.Range["E" + str, Type.Missing];
                        this.WriteValue(cell, (object)current.Count, null);
                        cell = worksheet1.Range["F" + str, Type.Missing];
                        cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        double num7 = current.UnitPrice;
                        this.WriteValue(cell, num7.ToString("C"), null);
                        cell = worksheet1.Range["G" + str, Type.Missing];
                        num7 = current.Price;
                        this.WriteValue(cell, num7.ToString("C"), null);
                    }
                }
                if (TakeoffReport.GetShowTotals(this.m_Quantities.DesignCountQuantities))
                {
                    num1 = checked(num1 + 1);
                    str = num1.ToString();
                    cell = worksheet1.Range["B" + str, "G" + str];
                    cell.Merge(Type.Missing);
                    this.DrawThinFrame(cell);
                    cell = worksheet1.Range["B" + str, Type.Missing];
                    font = cell.Font;
                    font.Size = font.Size + 1;
                    cell.Font.Bold = true;
                    cell.Interior.Color = this.m_FillColor;
                    cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    this.WriteResourceText(cell, "DesignCount");
                    QuantitiesDataSet.TotalDesignCountQuantitiesDataTable quantitiesDataTable1 = new QuantitiesDataSet.TotalDesignCountQuantitiesDataTable();
                    this.m_Quantities.TotalDesignCountQuantities.DefaultView.Sort = "UserCategory ASC";
                    quantitiesDataTable1.Load(this.m_Quantities.TotalDesignCountQuantities.DefaultView.ToTable().CreateDataReader());
                    using (IEnumerator<QuantitiesDataSet.TotalDesignCountQuantitiesRow> enumerator1 = quantitiesDataTable1.GetEnumerator())
                    {
                        while (enumerator1.MoveNext())
                        {
                            QuantitiesDataSet.TotalDesignCountQuantitiesRow current1 = enumerator1.Current;
                            num1 = checked(num1 + 1);
                            str = num1.ToString();
                            cell = worksheet1.Range["B" + str, Type.Missing];
                            this.WriteValue(cell, current1.UserCategory, null);
                            cell = worksheet1.Range["C" + str, Type.Missing];
                            this.WriteValue(cell, current1.Improvement, null);
                            cell = worksheet1.Range["D" + str, Type.Missing];
                            this.WriteValue(cell, current1.LayerCategory, null);
                            cell = worksheet1.Range["E" + str, Type.Missing];
                            this.WriteValue(cell, (object)current1.Count, null);
                            cell = worksheet1.Range["F" + str, Type.Missing];
                            cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                            double num7 = current1.UnitPrice;
                            this.WriteValue(cell, num7.ToString("C"), null);
                            cell = worksheet1.Range["G" + str, Type.Missing];
                            num7 = current1.Price;
                            this.WriteValue(cell, num7.ToString("C"), null);
                        }
                    }
                }
                num1 = checked(num1 + 2);
                this.m_Application.ActiveWindow.SplitRow = 2;
                this.m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
                try
                {
                    this.m_Application.ActiveWindow.FreezePanes = true;
                }
                catch
                {
                }
                worksheet1.Range["B4", "G500"].AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);
                worksheet1.Range["B4", "D" + checked(num1 + 1).ToString()].EntireColumn.IndentLevel = 1;
                worksheet1.Range["B4", "G" + checked(num1 + 1).ToString()].EntireColumn.AutoFit();
            }
            return 1;
        }
    }
}
