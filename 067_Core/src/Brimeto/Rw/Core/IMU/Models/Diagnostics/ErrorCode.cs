namespace Brimeto.Rw.Core.IMU.Models.Diagnostics
{
  /// <summary>Code the IMU reports with an error message.</summary>
  public enum ErrorCode
  {
  }
}
