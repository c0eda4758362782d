// Stand-in for the geometry library's group value (not available here): holds the member geometries of an IGroupConstruction.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public class GeometryGroup : GeometryBase, IGroupConstruction
    {
        readonly List<IGeometry> _members;

        public GeometryGroup(IEnumerable<IGeometry> members) { _members = new List<IGeometry>(members); }

        public IEnumerable<IGeometry> Members() { return _members; }
    }
}
