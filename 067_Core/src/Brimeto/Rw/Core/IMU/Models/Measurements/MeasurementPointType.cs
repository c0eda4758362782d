namespace Brimeto.Rw.Core.IMU.Models.Measurements
{
  /// <summary>Each region start is followed by its end (end = start + 1); None marks no type.</summary>
  public enum MeasurementPointType : byte
  {
    None,
    StartPoint,
    StopPoint,
    MeasurementStart,
    MeasurementEnd,
    MeasurementPauseStart,
    MeasurementPauseEnd,
    ControlStart,
    ControlEnd,
    IMSScanStart,
    IMSScanStop,
    HeightReferenceManualMark,
    HeightReferenceAutoMark,
    GNSSPoint,
  }
}
