// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDistanceOptions.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDistanceOptions : PromptDoubleOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
        public bool Only2d { get; set; }
    }
}
