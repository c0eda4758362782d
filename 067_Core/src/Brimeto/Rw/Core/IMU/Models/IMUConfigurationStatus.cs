namespace Brimeto.Rw.Core.IMU.Models
{
  /// <summary>
  /// Values are powers of two so they combine; None means no flag set.
  /// </summary>
  [System.Flags]
  public enum IMUConfigurationStatus
  {
    None = 0,
    ConfigMsgError = 1,
    EarthRateNotPlausible = 2,
  }
}
