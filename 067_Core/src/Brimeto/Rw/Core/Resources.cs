/*
 * Fixed message texts, each a static property returning a constant string, with no state kept
 * between calls.
 */
namespace Brimeto.Rw.Core
{
  /// <summary>
  /// Messages of the part's own exceptions.
  /// </summary>
  internal static class Resources
  {
    /// <summary>
    /// The {0} slot is left for composite formatting, such as string.Format, to fill.
    /// </summary>
    internal static string TrackGlobalStationOutOfRange => "The global station {0} lies outside the track.";

    internal static string IMUDataProcessor_IMUDataProcessor_Data_not_loaded => "The IMU data is not loaded.";

    internal static string ImpossibaruCalculation => "The calculation cannot be carried out for this track.";
  }
}
