// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.DragCallback: gives the transform for the cursor point while dragging a selection.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public delegate SamplerStatus DragCallback(Point3d current, ref Matrix3d transformation);
}
