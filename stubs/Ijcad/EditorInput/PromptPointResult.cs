// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptPointResult.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, string s, Point3d value) : base(status, s) { Value = value; }
        public Point3d Value { get; }
    }
}
