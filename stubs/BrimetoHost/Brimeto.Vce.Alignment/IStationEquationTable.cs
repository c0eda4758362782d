// Stand-in for Brimeto.Vce.Alignment.IStationEquationTable of the host application's SDK: turns distances along an alignment into stations.
namespace Brimeto.Vce.Alignment
{
    public interface IStationEquationTable
    {
        /// <summary>The station at a distance along the alignment.</summary>
        AlignmentStation DistanceToStation(double distance);

        /// <summary>Adds an equation: from its distance on, stations count on from its station.</summary>
        void AppendStationEquation(Brimeto.Vce.Alignment.Parameters.StationEquation equation);
        int Count { get; }
        void AppendStationEquation(double distance, double stationAhead);
    }
}
