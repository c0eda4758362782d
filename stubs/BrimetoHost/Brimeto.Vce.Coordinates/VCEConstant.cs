// Stand-in for Brimeto.Vce.Coordinates.VCEConstant of the host application's SDK: constants of the coordinate engine
// (members the parts call).
namespace Brimeto.Vce.Coordinates
{
    public static class VCEConstant
    {
        /// <summary>The worst coordinate quality: the highest value (lower qualities are better).</summary>
        public const CoordQuality CoordQualityWorst = CoordQuality.Unknown;
    }
}
