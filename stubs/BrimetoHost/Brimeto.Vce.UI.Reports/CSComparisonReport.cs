// Stand-in for Brimeto.Vce.UI.Reports.CSComparisonReport of the host application's report assembly: a report of a coordinate
// system definition, writing the definition's parts (system, zone, datum, geoid) as child values of a node.
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports
{
    public class CSComparisonReport : ReportBase
    {
        public CSComparisonReport(Project project) : base(project) { }

        /// <summary>Writes the definition into the node.</summary>
        protected void WriteChildren(IReportNode node, CSDefinition csd)
        {
            node.Add("CoordinateSystem", csd.CoordinateSystem);
            node.Add("Zone", csd.Zone);
            node.Add("Datum", csd.Datum?.Name ?? string.Empty);
            node.Add("Geoid", csd.Geoid?.Name ?? string.Empty);
        }
    }
}
