// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.StationPointDisplacementSeveritiesDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class StationPointDisplacementSeveritiesDto
    {
        public long StationCloudId { get; set; }
        public ushort Max { get; set; }
        public ushort Station { get; set; }
        public ushort Offset { get; set; }
        public ushort Vertical { get; set; }
        public DateTime EvaluationTimestamp { get; set; }
    }
}
