// Stand-in for the host SDK's unit factors (Brimeto.Vce.Geometry.Converter).
namespace Brimeto.Vce.Geometry
{
    public static class Converter
    {
        public const double InchesPerMilliMeter = 1.0 / 25.4;
    }
}
