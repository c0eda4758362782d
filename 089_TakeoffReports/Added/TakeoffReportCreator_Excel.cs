// The generic Excel report creator 027's takeoff report panel calls for its GenericExcel style:
// every table of the report data that holds rows goes to a sheet of its own, its column names over its rows.
using System;
using System.Data;
using System.IO;
using Microsoft.Office.Interop.Excel;
using Brimeto.Vce.Core.Components;

namespace Takeoff.Reports
{
    public class TakeoffReportCreator_Excel
    {
        private readonly Project project;

        public TakeoffReportCreator_Excel(Project project)
        {
            this.project = project;
        }

        /// <summary>What went wrong in the last run (empty when nothing did).</summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        /// <summary>The workbook file the last run saved.</summary>
        public string FileName { get; private set; }

        /// <summary>False when there is no data to write; true once the run ends, with ErrorMessage telling of a failure.</summary>
        public bool LaunchReport(TakeoffReportSettings settings)
        {
            ErrorMessage = string.Empty;
            if (!(settings?.ReportData is DataSet data))
            {
                return false;
            }
            var application = new Application();
            try
            {
                Workbook workbook = application.Workbooks.Add(Type.Missing);
                bool first = true;
                foreach (System.Data.DataTable table in data.Tables)
                {
                    if (table.Rows.Count == 0)
                    {
                        continue;
                    }
                    var sheet = (Worksheet)(first ? workbook.ActiveSheet : workbook.Worksheets.Add());
                    first = false;
                    sheet.Name = table.TableName.Length > 31 ? table.TableName.Substring(0, 31) : table.TableName;
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        sheet.Cells[1, c + 1].Value = table.Columns[c].ColumnName;
                        sheet.Cells[1, c + 1].Font.Bold = true;
                    }
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        for (int c = 0; c < table.Columns.Count; c++)
                        {
                            object value = table.Rows[r][c];
                            sheet.Cells[r + 2, c + 1].Value = value == DBNull.Value ? null : value;
                        }
                    }
                }
                FileName = !string.IsNullOrEmpty(project?.FileName)
                    ? Path.ChangeExtension(project.FileName, ".xlsx")
                    : Path.Combine(Path.GetTempPath(), (project?.ProjectNiceName ?? "Takeoff") + ".xlsx");
                application.DisplayAlerts = false;
                workbook.SaveAs(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            finally
            {
                application.Quit();
            }
            return true;
        }
    }
}
