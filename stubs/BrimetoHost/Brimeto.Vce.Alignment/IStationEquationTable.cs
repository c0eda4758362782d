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

        /// <summary>The equation at an index (in the order they were added), with its back station.</summary>
        Brimeto.Vce.Alignment.Parameters.StationEquation this[int index] { get; }

        /// <summary>The distance along the alignment where the equation at an index stands.</summary>
        double DistanceToEquation(int index);
    }
}
