namespace Brimeto.Rw.Core.Devices.IMU.Merge.Connection
{
  /// <summary>
  /// Invalid is the first member, so a default value reads as Invalid.
  /// </summary>
  public enum ImuDataConnectionQuality
  {
    Invalid,
    Valid,
  }
}
