// Stand-in for Brimeto.Vce.Alignment.Parameters.StationEquation of the host application's SDK: from a distance along an alignment on, stations count on from a given station.
namespace Brimeto.Vce.Alignment.Parameters
{
    public class StationEquation
    {
        public StationEquation(double distance, double stationAhead)
        {
            Distance = distance;
            StationAhead = stationAhead;
        }

        public double Distance { get; }
        public double StationAhead { get; }
    }
}
