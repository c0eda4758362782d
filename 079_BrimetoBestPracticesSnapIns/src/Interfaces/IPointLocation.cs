/*
 * Two-dimensional location backed by a settable IPoint, and also an IDependentComponent.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IPointLocation : I2dLocation, IDependentComponent
    {
        IPoint Point { get; set; }
    }

}
