// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelStationRotationValueTable of the host application's SDK: a tunnel's profile rotations along its stations.
using System.Linq;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelStationRotationValueTable
    {
        public TunnelStationRotationValueTable(StationRotationValueRow[] rows)
        {
            Rows = rows.OrderBy(r => r.Station).ToArray();
        }

        public StationRotationValueRow[] Rows { get; }

        /// <summary>The rotation of the last row at or before the station (the first row's before it; 0 without rows).</summary>
        public double RotationAt(double station)
        {
            var row = Rows.LastOrDefault(r => r.Station <= station) ?? Rows.FirstOrDefault();
            return row?.Rotation ?? 0.0;
        }
    }
}
