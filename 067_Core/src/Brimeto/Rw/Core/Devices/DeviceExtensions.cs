using System.Collections.Generic;

namespace Brimeto.Rw.Core.Devices
{
  public static class DeviceExtensions
  {
    /// <summary>
    /// The devices of type T in the mounting chain of device: the device itself, then each device
    /// it is mounted on, down to the first of the chain.
    /// </summary>
    public static IEnumerable<T> FindDevicesByType<T>(this IDevice device)
    {
      IDevice current = device;
      while (current != null)
      {
        if (current is T found)
          yield return found;
        current = (current as IPickUpee)?.PickUpPoint?.PickUper;
      }
    }
  }
}
