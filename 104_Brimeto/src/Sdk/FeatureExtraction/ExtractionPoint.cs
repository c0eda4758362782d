/*
 * Pairs an immutable 3D point with the search column it came from; Valid is read from that stored
 * column on each access.
 */
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GridMap;

namespace Brimeto.Sdk.FeatureExtraction
{
    public class ExtractionPoint
    {
        readonly SearchColumn _searchColumn;
        public SearchColumn SearchColumn => _searchColumn;
        public bool Valid => SearchColumn.Valid;
        readonly Point3D _point;
        public Point3D Point => _point;

        public ExtractionPoint(Point3D point, SearchColumn searchColumn)
        {
            _searchColumn = searchColumn;
            _point = point;
        }
    }
}
