/*
 * Persistent location contract whose single method returns the position as a Point3D.
 */
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface ILocation : IPersistentObject
    {
        Point3D GetPosition();
    }
}
