// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointsSpreadsheetSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring.Interfaces;

namespace Brimeto.Vce.Data.Monitoring
{
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A0B")]
    public class MonitoringPointsSpreadsheetSettings : EntityBase, IMonitoringPointsSpreadsheetSettings
    {
        public MonitoringPointsSpreadsheetSettings(uint serialNumber) : base(serialNumber) { }
        public bool IsVisibleParentPointId { get; set; } = true;
        public bool IsVisibleDisplacementSeveritiesMax { get; set; } = true;
        public bool IsVisibleDisplacementDelta2D { get; set; } = true;
        public bool IsVisibleDisplacementDelta3D { get; set; } = true;
        public bool IsVisibleDisplacementDeltaEasting { get; set; } = true;
        public bool IsVisibleDisplacementDeltaElevation { get; set; } = true;
        public bool IsVisibleDisplacementDeltaNorthing { get; set; } = true;
        public bool IsVisibleThresholds2DYellow { get; set; } = true;
        public bool IsVisibleThresholds2DRed { get; set; } = true;
        public bool IsVisibleThresholds3DYellow { get; set; } = true;
        public bool IsVisibleThresholds3DRed { get; set; } = true;
        public bool IsVisibleThresholdsElevationYellow { get; set; } = true;
        public bool IsVisibleThresholdsElevationRed { get; set; } = true;
    }
}
