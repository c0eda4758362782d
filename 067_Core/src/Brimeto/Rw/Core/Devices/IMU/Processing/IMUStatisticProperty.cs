namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
  /// <summary>
  /// Members are numbered from zero in the order listed, so reordering changes their values.
  /// </summary>
  public enum IMUStatisticProperty
  {
    NumTotalImuPoints,
    NumSwitchRegions,
    AvgVelocity,
    LevelingAgeSeconds,
    MechanicalRollOffset,
    MechanicalPitchOffset,
    RefPointOdometerScale,
  }
}
