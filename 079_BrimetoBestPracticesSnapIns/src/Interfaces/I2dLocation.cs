/*
 * Extends ILocation with separate getters for the X and Y coordinates.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface I2dLocation : ILocation
    {
        double GetX();
        double GetY();
    }
}
