// Stand-in for Brimeto.Vce.UI.Reports.OverallRefinementReportData of the host application: what the refinement report shows.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Scanning.CloudRegistration;

namespace Brimeto.Vce.UI.Reports
{
    public class OverallRefinementReportData
    {
        public OverallRefinementReportData(OverallRefinementResult result, Project project, List<IPointCloudStation> referenceStations)
        {
            Result = result;
            Project = project;
            ReferenceStations = referenceStations;
        }

        public OverallRefinementResult Result { get; }
        public Project Project { get; }
        public List<IPointCloudStation> ReferenceStations { get; }
    }
}
