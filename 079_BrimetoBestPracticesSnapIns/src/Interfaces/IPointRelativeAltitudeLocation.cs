using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// Like IPoint3dLocation, but with relative altitude in place of altitude.
    /// </summary>
    public interface IPointRelativeAltitudeLocation : IPointLocation, I3dLocation, IRelativeAltitude
    {
    }
}
