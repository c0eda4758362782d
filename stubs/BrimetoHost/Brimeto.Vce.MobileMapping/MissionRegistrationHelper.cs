// Stand-in for Brimeto.Vce.MobileMapping.MissionRegistrationHelper of the host application's SDK: finds, for a control point, the runs whose
// scans hold it and the two scans on either side of it: a plain stand-in: the scan engine's scan sections are not here, so no run is found.
using System.Collections.Generic;
using Brimeto.Sde;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.MobileMapping
{
    public static class MissionRegistrationHelper
    {
        public static List<(MobileMappingRun2, (ScanId, ScanId))> GetRefinedRelatedRuns(ref MobileMappingError error, Point controlPoint, TrajectoryVersion trajectory, bool firstPoint)
        {
            error = MobileMappingError.None;
            return new List<(MobileMappingRun2, (ScanId, ScanId))>();
        }
    }
}
