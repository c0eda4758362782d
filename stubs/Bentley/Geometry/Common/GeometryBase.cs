// Stand-in for the common base of the geometry library's value classes (not available here): holds the extended data every IGeometry carries.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public abstract class GeometryBase : IGeometry
    {
        readonly Dictionary<string, object> _extendedData = new Dictionary<string, object>();

        public IDictionary<string, object> ExtendedData { get { return _extendedData; } }
    }
}
