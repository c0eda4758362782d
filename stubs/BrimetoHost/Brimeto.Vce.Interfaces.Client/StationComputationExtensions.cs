// Stand-in for IStationComputation.IsValidDistance of the host application's SDK (an extension, so the interface's implementers need
// not change): whether a distance from the start lies within the alignment.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class StationComputationExtensions
    {
        /// <summary>True where the distance is past the start and short of the end of the alignment's plan line (any positive distance
        /// where it has none).</summary>
        public static bool IsValidDistance(this IStationComputation alignment, double distance)
        {
            var line = (alignment as Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg)?.ComputePolySeg();
            return distance > 0.0 && (line == null || distance < line.Length());
        }
    }
}
