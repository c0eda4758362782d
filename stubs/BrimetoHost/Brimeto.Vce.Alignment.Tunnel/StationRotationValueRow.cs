// Stand-in for Brimeto.Vce.Alignment.Tunnel.StationRotationValueRow of the host application's SDK: a tunnel profile's rotation (radians) from a station on.
namespace Brimeto.Vce.Alignment.Tunnel
{
    public class StationRotationValueRow
    {
        public StationRotationValueRow(double station, double rotation)
        {
            Station = station;
            Rotation = rotation;
        }

        public double Station { get; }
        public double Rotation { get; }
    }
}
