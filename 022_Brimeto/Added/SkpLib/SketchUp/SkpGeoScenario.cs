namespace Brimeto.Vce.Data.Skp.SkpLib.SketchUp
{
    /// <summary>The numbers of the version names the exporter's helper accepts ("ver_1.0" to "ver_6.0").</summary>
    internal static class SkpGeoScenario
    {
        public const int SKP_VER_10 = 1;
        public const int SKP_VER_20 = 2;
        public const int SKP_VER_30 = 3;
        public const int SKP_VER_40 = 4;
        public const int SKP_VER_50 = 5;
        public const int SKP_VER_60 = 6;
    }
}
