using System.Collections.Generic;

namespace Brimeto.Rw.Core.Devices
{
  /// <summary>
  /// A device offering pick-up points other devices are mounted on.
  /// </summary>
  public interface IPickUper : IDevice
  {
    ICollection<PickUpPoint> Connectors { get; }
  }
}
