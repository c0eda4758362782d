using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// Declares no members, so implementing it adds no behaviour by itself.
    /// </summary>
    public interface IPlanningAircraft
    {
    }
}
