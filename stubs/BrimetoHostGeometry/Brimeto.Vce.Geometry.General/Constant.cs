// Stand-in for Brimeto.Vce.Geometry.General.Constant of the host application's SDK: named numbers.
namespace Brimeto.Vce.Geometry.General
{
    public static class Constant
    {
        public const double Zero = 0.0;
        public const double HalfOfOne = 0.5;
    }
}
