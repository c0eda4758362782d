using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides polygon selection in the active plan view.
    /// </summary>
    public interface IDo2DSelection
    {
        /// <summary>
        /// Implementations of this class will select the entities displayed by
        /// the active plan view that are within the specfied polygon.
        /// </summary>
        void SelectWithPolygon(IEnumerable<Point3D> points);
    }
}
