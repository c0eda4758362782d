// Stand-in for the CAD library's Teigha.DatabaseServices.FullSubentityPath.
using Teigha.DatabaseServices;
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public struct FullSubentityPath
    {
        public FullSubentityPath(ObjectId[] ids) { _ids = ids; }
        private readonly ObjectId[] _ids;
        public ObjectId[] GetObjectIds() => _ids ?? new ObjectId[0];
    }
}
