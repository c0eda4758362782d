namespace Brimeto.Rw.Core.IMU.Models
{
  /// <summary>State word a sensor group of the IMU reports with its readings.</summary>
  public enum ImuSensorStatus
  {
  }
}
