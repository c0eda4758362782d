// Stand-in for the host SDK's MapDimensionUtilities: the distance tolerance line clean-up compares node gaps with.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public static class MapDimensionUtilities
    {
        /// <summary>Distance below which two nodes count as one.</summary>
        public const double kDistTol = 0.0001;
    }
}
