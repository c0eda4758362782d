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

        /// <summary>The station the count reaches just before the equation (set by the table that holds it).</summary>
        public double Back { get; internal set; }

        /// <summary>The station the count restarts from.</summary>
        public double Ahead => StationAhead;
    }
}
