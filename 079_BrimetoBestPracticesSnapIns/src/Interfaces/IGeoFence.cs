/*
 * Persistent fence made of an IPolygon boundary, a maximum altitude and one BreachActions choice.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IGeoFence : IPersistentObject
    {
        BreachActions BreachAction { get; set; }

        double MaximumAltitude { get; set; }

        IPolygon Polygon { get; set; }
    }
}
