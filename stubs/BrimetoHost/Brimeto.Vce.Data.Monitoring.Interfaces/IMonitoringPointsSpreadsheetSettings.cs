// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringPointsSpreadsheetSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringPointsSpreadsheetSettings : ISnapIn
    {
        bool IsVisibleParentPointId { get; set; }
        bool IsVisibleDisplacementSeveritiesMax { get; set; }
        bool IsVisibleDisplacementDelta2D { get; set; }
        bool IsVisibleDisplacementDelta3D { get; set; }
        bool IsVisibleDisplacementDeltaEasting { get; set; }
        bool IsVisibleDisplacementDeltaElevation { get; set; }
        bool IsVisibleDisplacementDeltaNorthing { get; set; }
        bool IsVisibleThresholds2DYellow { get; set; }
        bool IsVisibleThresholds2DRed { get; set; }
        bool IsVisibleThresholds3DYellow { get; set; }
        bool IsVisibleThresholds3DRed { get; set; }
        bool IsVisibleThresholdsElevationYellow { get; set; }
        bool IsVisibleThresholdsElevationRed { get; set; }
    }
}
