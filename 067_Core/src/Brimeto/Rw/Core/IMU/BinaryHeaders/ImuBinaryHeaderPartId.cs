namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  /// <summary>
  /// Numbering starts at 1, so a default value of 0 names no part.
  /// </summary>
  public enum ImuBinaryHeaderPartId
  {
    ConfigMsg = 1,
    LevelingData = 2,
    CalibrationHighPrecision = 3,
    FrequencyFilterConfiguration = 4,
  }
}
