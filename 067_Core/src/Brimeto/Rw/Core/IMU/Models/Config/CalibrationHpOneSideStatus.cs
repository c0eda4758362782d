namespace Brimeto.Rw.Core.IMU.Models.Config
{
  /// <summary>
  /// NotStarted is the first member, so a default value reads as NotStarted.
  /// </summary>
  public enum CalibrationHpOneSideStatus
  {
    NotStarted,
    InProgress,
    Done,
    Aborted,
  }
}
