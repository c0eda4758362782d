namespace Brimeto.Rw.Core.Devices
{
  /// <summary>
  /// A device mounted on a pick-up point of another device.
  /// </summary>
  public interface IPickUpee : IDevice
  {
    PickUpPoint PickUpPoint { get; set; }
  }
}
