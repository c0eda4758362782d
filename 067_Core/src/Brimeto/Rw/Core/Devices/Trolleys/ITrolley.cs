using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Devices.Trolleys
{
  /// <summary>
  /// A track trolley, the first device of a mounting chain: its sensors give the inclination and
  /// gradient the mounted tribrachs follow.
  /// </summary>
  public interface ITrolley : IPickUper
  {
    Angle InclinationValue { get; }

    Angle GradientValue { get; }

    /// <summary>
    /// The trolley's own pick-up point that carries device, directly or through other devices;
    /// null where device is not mounted on this trolley.
    /// </summary>
    PickUpPoint FindPupByDevice(IDevice device);
  }
}
