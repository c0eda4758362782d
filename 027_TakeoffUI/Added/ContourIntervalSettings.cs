// 027's own settings of the elevate-contour panel, which its panel reads when it opens and writes when it runs: the
// contour interval, the elevation the next contour gets, whether it goes up (true) or down, and whether the elevation
// steps on by the interval after each contour. Kept for the session; the defaults (0, up, no auto increment) are a
// choice.
namespace Takeoff.UI
{
    internal static class ContourIntervalSettings
    {
        public static double Interval { get; set; }

        public static double CurrentElevation { get; set; }

        public static bool IncrementDirection { get; set; } = true;

        public static bool AutoIncrement { get; set; }
    }
}
