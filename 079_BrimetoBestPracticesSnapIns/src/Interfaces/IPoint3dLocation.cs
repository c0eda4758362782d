using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// A point location combined with 3D location and altitude members.
    /// </summary>
    public interface IPoint3dLocation : IPointLocation, I3dLocation, IAltitude
    {
    }
}
