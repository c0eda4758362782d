namespace Brimeto.Rw.Core.Devices
{
  /// <summary>
  /// A piece of equipment (trolley, tribrach, antenna, prism) that can take part in a mounting
  /// chain of pick-up points.
  /// </summary>
  public interface IDevice
  {
  }
}
