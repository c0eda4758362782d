// Stand-in for Brimeto.Vce.Coordinates.AdjustedCoord of the host application's SDK: adds adjusted coordinates to points.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Coordinates
{
    public static class AdjustedCoord
    {
        public static void AddAdjustedCoord(IProject project, Point point, Adjusted adjusted)
        {
            point.AddCoordinate(adjusted);
        }
    }
}
