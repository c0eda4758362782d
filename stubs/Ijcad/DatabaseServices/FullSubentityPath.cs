// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.FullSubentityPath.
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.DatabaseServices
{
    public struct FullSubentityPath
    {
        public FullSubentityPath(ObjectId[] ids) { _ids = ids; }
        private readonly ObjectId[] _ids;
        public ObjectId[] GetObjectIds() => _ids ?? new ObjectId[0];
    }
}
