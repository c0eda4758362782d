using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// A project point seen through the snap-in: its name, position and serial number.
    /// </summary>
    public interface IPoint : Brimeto.Vce.Interfaces.Point.IPoint, Brimeto.Vce.Interfaces.Point.IPointLocation, ISnapIn
    {
    }
}
