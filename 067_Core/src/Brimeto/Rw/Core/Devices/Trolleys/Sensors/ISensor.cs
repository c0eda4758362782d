namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  /// <summary>
  /// A trolley sensor that turns raw readings into values and back.
  /// </summary>
  public interface ISensor<TRaw, TValue>
  {
    TValue FromRaw(TRaw rawValue);

    TRaw ToRaw(TValue value);
  }
}
