// Tolerances named by the earthwork summary's callers: values under them in magnitude count as zero.
// They take the summary's own value tolerance (MassEarthworkAreaAndVolume.ValueTolerance, 1e-6).
namespace Takeoff.Reports
{
    public static class Constants
    {
        public const double TOLERANCE = 1e-6;

        public const double Z_TOLERANCE = 1e-6;

        public const double MinimumNonZeroVolume = 1e-6;

        /// <summary>The kinds of unit the Excel report hands with a cell's display value (the construction configuration's).</summary>
        public static class UnitTypes
        {
            public const DortevioUS.DortevioConstructionConfig.Utilities.Constants.UnitTypes Volume = DortevioUS.DortevioConstructionConfig.Utilities.Constants.UnitTypes.Volume;
        }
    }
}
