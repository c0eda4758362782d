// Stand-in for the host application's station value (what IStationEquationTable.DistanceToStation gives): a station and its distance along the alignment.
namespace Brimeto.Vce.Alignment
{
    public class AlignmentStation
    {
        public AlignmentStation(double station, double distance)
        {
            Station = station;
            Distance = distance;
        }

        public double Station { get; }
        public double Distance { get; }

        /// <summary>Calls atInterval at each whole multiple of the interval between start and end (distances), and atEnds at start and end themselves.</summary>
        public void DoActionsAtStations(IStationEquationTable table, double interval, double start, double end, StationAction atInterval, StationAction atEnds, bool reverse)
        {
            atEnds?.Invoke(table.DistanceToStation(start).Station, start, 0.0);
            if (interval > 0.0)
            {
                for (double d = System.Math.Ceiling(start / interval) * interval; d < end; d += interval)
                {
                    if (d > start)
                        atInterval?.Invoke(table.DistanceToStation(d).Station, d, 0.0);
                }
            }
            atEnds?.Invoke(table.DistanceToStation(end).Station, end, 0.0);
        }

        /// <summary>The distance along the alignment.</summary>
        public double Value => Distance;
    }
}
