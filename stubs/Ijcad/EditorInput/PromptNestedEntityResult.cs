// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptNestedEntityResult.
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptNestedEntityResult : PromptEntityResult
    {
        internal PromptNestedEntityResult(PromptStatus status, string s, ObjectId id, Point3d picked) : base(status, s, id, picked) { }
        /// <summary>
        /// Always empty and identity here, unlike the real nested-pick result.
        /// </summary>
        public ObjectId[] GetContainers() => new ObjectId[0];
        public Matrix3d Transform => Matrix3d.Identity;
    }
}
