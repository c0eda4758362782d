/*
 * Adds a Z coordinate getter to the two-dimensional location contract.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface I3dLocation : I2dLocation
    {
        double GetZ();
    }
}
