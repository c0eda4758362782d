// Stand-in for the host application's station equation table: an alignment without station equations (the station is the distance).
namespace Brimeto.Vce.Alignment
{
    public class StationEquationTable : IStationEquationTable
    {
        public AlignmentStation DistanceToStation(double distance) => new AlignmentStation(distance, distance);
    }
}
