using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// Lets the user drag a placed block reference (with its attributes) to where it goes. The
    /// reference is already in the drawing; it ends at the chosen point.
    /// </summary>
    public static class BlockAttribJig
    {
        /// <summary>
        /// Returns the chosen point, or null when the user cancels. The turned reference, when
        /// given, is the other orientation the caller may switch to; it stays where it is.
        /// </summary>
        public static Point3d? SelectPoint(Transaction tr, Editor ed, BlockReference bRef, BlockReference bRefTurned = null, bool isVertical = false)
        {
            if (!bRef.IsWriteEnabled)
            {
                bRef.UpgradeOpen();
            }
            var start = bRef.Position;
            var jig = new BlockJig(bRef, false);
            var result = ed.Drag(jig);
            if (result.Status != PromptStatus.OK)
            {
                bRef.TransformBy(Matrix3d.Displacement(start - bRef.Position));
                return null;
            }
            // TransformBy moves the attribute references with their block.
            return bRef.Position;
        }
    }
}
