// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.InputPointContext: the cursor point given to point monitors.
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class InputPointContext
    {
        internal InputPointContext(Point3d point) { RawPoint = point; ComputedPoint = point; }
        public Point3d RawPoint { get; }
        public Point3d ComputedPoint { get; }
        public bool PointComputed => true;
        /// <summary>The computed point (the stand-in applies no ortho or snap).</summary>
        public Point3d CartesianSnappedPoint => ComputedPoint;
        public GraphicsInterface.ViewportDraw DrawContext { get; } = new GraphicsInterface.ViewportDraw();
        public FullSubentityPath[] GetPickedEntities() => new FullSubentityPath[0];
    }
}
