// Stand-in for Brimeto.Vce.Interfaces.Core.ISynchronizable of the host application's SDK: an element that brings its stored values in
// line with its position (in the plane of the transform given).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Core
{
    public interface ISynchronizable
    {
        void Synchronize(IConcordanceAccess concordance, Matrix4D transform);
    }
}
