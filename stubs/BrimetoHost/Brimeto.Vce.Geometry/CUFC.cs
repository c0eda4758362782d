// Stand-in for Brimeto.Vce.Geometry.CUFC of the host application's SDK: constants of the geometry functions.
namespace Brimeto.Vce.Geometry
{
    public static class CUFC
    {
        /// <summary>Where along a segment (0 to 1) a snapped bearing turns round: before the middle it points back to the start.</summary>
        public const double BEARING_FLIP = 0.5;
    }
}
