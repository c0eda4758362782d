namespace Brimeto.Rw.Core.Devices.Tribrachs
{
  /// <summary>
  /// A tribrach: the adapter between a trolley's pick-up point and a prism or antenna.
  /// </summary>
  public interface ITribrach : IDevice
  {
  }
}
