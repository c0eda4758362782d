namespace Brimeto.Rw.Core.IMU.Models.Config
{
  /// <summary>
  /// Valid is the first member, so a default value reads as Valid.
  /// </summary>
  public enum CalibrationStatus
  {
    Valid,
    Incomplete,
    Timestamps12DoNotMatch,
    MovementDuringLeveling,
    RollNotInversed,
    PitchNotInversed,
    DeltaYawNot180,
    OutdatedServerSide,
  }
}
