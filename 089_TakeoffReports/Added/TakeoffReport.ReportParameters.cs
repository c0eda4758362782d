// The takeoff report's layout parameters, which ShowReport hands to the local report:
// made from the report's own settings.
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;

namespace Takeoff.Reports
{
    public partial class TakeoffReport
    {
        /// <summary>
        /// The parameters the takeoff layouts read: which sections are shown, whether cost is included, whether density
        /// factors are shown as percentages, and for each table of the data whether it shows totals (more than one surface).
        /// </summary>
        protected List<ReportParameter> GetReportParameters(IQuantitiesDataSet qds, bool densityFactorsArePercent)
        {
            List<ReportParameter> parameters = new List<ReportParameter>
            {
                new ReportParameter("ReportTitle", m_ReportTitle.ToString()),
                new ReportParameter("AOIApplicability", m_AOIApplicability.ToString()),
                new ReportParameter("SurfaceNames", m_SurfaceNames.ToString()),
                new ReportParameter("MaterialProperties", m_MaterialProperties.ToString()),
                new ReportParameter("VolumeDeterminations", m_VolumeDeterminations.ToString()),
                new ReportParameter("IndividualSiteRegions", m_IndividualSiteRegions.ToString()),
                new ReportParameter("EarthworkStatistics", m_EarthworkStatistics.ToString()),
                new ReportParameter("EarthworkDensityStateLegend", m_EarthworkDensityStateLegend.ToString()),
                new ReportParameter("TopsoilMaterialProperties", m_TopsoilMaterialProperties.ToString()),
                new ReportParameter("ContributingAreas", m_ContributingAreas.ToString()),
                new ReportParameter("TopsoilDensityStateLegend", m_TopsoilDensityStateLegend.ToString()),
                new ReportParameter("IndividualSiteDetail", m_IndividualSiteDetail.ToString()),
                new ReportParameter("IncludeCost", m_IncludeCost.ToString()),
                new ReportParameter("DensityFactorsArePercent", densityFactorsArePercent.ToString()),
            };
            foreach (DataTable table in qds.Tables)
            {
                if (table.Columns.Contains(Strings.Name))
                    parameters.Add(new ReportParameter(table.TableName + "ShowTotals", GetShowTotals(table).ToString()));
            }
            return parameters;
        }
    }
}
