using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// Combines a keyed-in 2D entry with 3D location and altitude members.
    /// </summary>
    public interface IKeyedIn3dLocation : IKeyedIn2dLocation, I3dLocation, IAltitude
    {
    }
}
