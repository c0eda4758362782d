// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.TunnelMonitoringEpochPoint of the host application's SDK: a plain version with only the members the parts call.
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public class TunnelMonitoringEpochPoint
    {
        public TunnelMonitoringEpochPoint(string pointId, DateTime timestampUtc, Point3D position)
        {
            PointId = pointId;
            TimestampUtc = timestampUtc;
            Position = position;
        }

        public string PointId { get; }
        public DateTime TimestampUtc { get; }
        public Point3D Position { get; }
    }
}
