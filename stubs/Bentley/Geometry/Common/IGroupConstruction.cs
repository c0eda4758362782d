// Stand-in for Bentley.Geometry.Common.IGroupConstruction of the geometry library (not available here): a group of geometries.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public interface IGroupConstruction : IGeometry
    {
        IEnumerable<IGeometry> Members();
    }
}
