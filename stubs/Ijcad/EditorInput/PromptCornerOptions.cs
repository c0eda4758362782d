// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptCornerOptions.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptCornerOptions : PromptPointOptions
    {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message) { BasePoint = basePoint; UseBasePoint = true; }
        public bool UseDashedLine { get; set; }
    }
}
