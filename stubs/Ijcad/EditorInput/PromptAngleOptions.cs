// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptAngleOptions.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptAngleOptions : PromptDoubleOptions
    {
        public PromptAngleOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
    }
}
