namespace Brimeto.Rw.Core.IMU.Models
{
  /// <summary>
  /// Flags combine; DataValid can be set together with either mechanical flag.
  /// </summary>
  [System.Flags]
  public enum IMUMechanizationStatus
  {
    None = 0,
    DataValid = 1,
    MechanicalWarning = 2,
    MechanicalNoGo = 4,
  }
}
