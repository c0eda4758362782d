// Part of ExcelReport: how the takeoff command makes the Excel report (the project, the report
// definition, the run that writes the sheets and the error it reports), as 027's TakeoffReportCmdUI uses it.
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private IReportDefinition reportDefinition;

        public ExcelReport(Project project)
        {
            m_Project = project;
            m_Units = new Brimeto.Vce.ReportEngine.Units(project);
        }

        /// <summary>What went wrong in the last run (empty when nothing did).</summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        /// <summary>The workbook file the last run saved.</summary>
        public string FileName { get; private set; }

        public void InitializeSettings(IReportDefinition definition)
        {
            reportDefinition = definition;
        }

        /// <summary>
        /// Writes the report's sheets into a new workbook and saves it beside the project (the spreadsheet stand-in shows
        /// no window), also when writing stopped. False when there is no data to write; true once the run ends, with
        /// ErrorMessage telling of a failure.
        /// </summary>
        public bool CreateExcelReport(TakeoffReportSettings settings, bool detailed)
        {
            ErrorMessage = string.Empty;
            m_Quantities = settings?.ReportData as QuantitiesDataSet;
            if (m_Quantities == null)
            {
                return false;
            }
            m_ReportTitle = settings.ReportTitle;
            m_AoiApplicability = settings.AOIApplicability;
            m_SurfaceNames = settings.SurfaceNames;
            m_EarthworkStatistics = settings.EarthworkStatistics;
            m_Application = new Application();
            Workbook workbook = m_Application.Workbooks.Add(Type.Missing);
            try
            {
                int sheet = 1;
                if (settings.PrintVolumesSection)
                {
                    WriteBulkQuantitiesSheet(GetWorksheet(workbook, sheet++));
                    if (settings.EarthworkStatistics && m_Quantities.EarthworkStatistics.Count > 0)
                    {
                        CreateEarthworkStatisticsWorksheet(GetWorksheet(workbook, sheet++));
                    }
                    if (settings.MaterialProperties && m_Quantities.EarthenMaterials.Count > 0)
                    {
                        if (detailed)
                        {
                            BuildEarthenMaterialsTableSheet(GetWorksheet(workbook, sheet++));
                        }
                        else
                        {
                            BuildEarthenMaterialsSheet(GetWorksheet(workbook, sheet++));
                        }
                    }
                }
                if (settings.PrintTopsoilSection && settings.TopsoilMaterialProperties && m_Quantities.TopsoilMaterials.Count > 0)
                {
                    SummariseTopsoilByMaterialTypes(GetWorksheet(workbook, sheet++));
                }
                if (settings.PrintSiteImprovementQuantitiesSection)
                {
                    sheet += ExportBidPriceSummary(workbook, sheet);
                    sheet += AddDesignCountSheet(workbook, sheet);
                    sheet += WriteDesignLengthSheet(workbook, sheet);
                    sheet += GenerateDesignAreaWorksheet(workbook, sheet);
                    sheet += WorksheetQuantitiesWithUnitPrices(workbook, sheet);
                    if (m_Quantities.ExistingAreaQuantities.Count > 0)
                    {
                        WriteExistingAreaSheet(GetWorksheet(workbook, sheet++));
                    }
                }
                // The detailed style's volumes by AOI and material (its units line reads the part's resources).
                if (detailed && settings.PrintVolumesSection && m_Quantities.Volumes.Count > 0)
                {
                    Report_LayerTables(GetWorksheet(workbook, sheet++));
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            // What was written is kept, as the spreadsheet window would show it beside the error.
            try
            {
                FileName = ReportFileName();
                m_Application.DisplayAlerts = false;
                workbook.SaveAs(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            finally
            {
                m_Application.Quit();
            }
            return true;
        }

        /// <summary>The project's file with the .xlsx extension, else the project's name in the temporary folder.</summary>
        private string ReportFileName()
        {
            if (!string.IsNullOrEmpty(m_Project?.FileName))
            {
                return Path.ChangeExtension(m_Project.FileName, ".xlsx");
            }
            return Path.Combine(Path.GetTempPath(), (m_Project?.ProjectNiceName ?? "Takeoff") + ".xlsx");
        }
    }
}
