// Stand-in for Brimeto.Vce.Interfaces.Client.StationValue of the host application's SDK: a station along an alignment, with the
// station-equation zone it is counted in.
namespace Brimeto.Vce.Interfaces.Client
{
    public struct StationValue
    {
        public StationValue(int zone, double station)
        {
            Zone = zone;
            Station = station;
        }

        /// <summary>The station-equation zone (0 for an alignment without equations).</summary>
        public int Zone { get; }

        /// <summary>The station within the zone.</summary>
        public double Station { get; }
    }
}
