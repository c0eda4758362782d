// Stand-in for Bentley.Geometry.Common.IndexedMesh of the geometry library (not available here): coordinates and 1-based face indices, each face ended by 0 (a negative index hides its edge).
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public class IndexedMesh : GeometryBase
    {
        readonly List<DPoint3d> _coords;
        readonly List<int> _coordIndices;

        public IndexedMesh(IEnumerable<DPoint3d> coords, IEnumerable<int> coordIndices)
        {
            _coords = new List<DPoint3d>(coords);
            _coordIndices = new List<int>(coordIndices);
        }

        public IEnumerable<DPoint3d> Coords() { return _coords; }

        public IEnumerable<int> CoordIndexs() { return _coordIndices; }

        public bool TryGetCoord(int index, out DPoint3d point)
        {
            if (index < 0 || index >= _coords.Count)
            {
                point = default(DPoint3d);
                return false;
            }
            point = _coords[index];
            return true;
        }
    }
}
