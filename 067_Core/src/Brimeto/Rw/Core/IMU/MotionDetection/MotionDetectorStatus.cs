namespace Brimeto.Rw.Core.IMU.MotionDetection
{
  /// <summary>
  /// Idle is the first member, so a default value reads as Idle.
  /// </summary>
  public enum MotionDetectorStatus
  {
    Idle,
    InstableOdometer,
    InstableAccelerometers,
    InstableGyros,
    InstableRollPitchYaw,
    InstableAccelerometersRelative,
  }
}
