namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
  /// <summary>
  /// AllFine is the first member, so a default value reads as AllFine.
  /// </summary>
  public enum StatisticsPropertyErrorState
  {
    AllFine,
    Warning,
    Error,
  }
}
