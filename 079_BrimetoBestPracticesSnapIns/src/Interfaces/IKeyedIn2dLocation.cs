/*
 * Two-dimensional location whose X and Y are stored as settable properties.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IKeyedIn2dLocation : I2dLocation
    {
        double X { get; set; }
        double Y { get; set; }
    }
}
