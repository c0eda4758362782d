/*
 * Draws a straight line between two points given either as screen Points or as 3D points. The
 * constructor used decides which pair is stored, and DoPenMovement picks the matching device call
 * from a flag it sets.
 */
namespace Brimeto.Sdk.UI
{
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.Geometry;

    public class LineDrawingInstruction : DrawingInstruction
    {
        /// <summary>
        /// Leaves the 3D points at their default values and m_Is3D false.
        /// </summary>
        public LineDrawingInstruction(IViewSupportsCursor renderSurface, Point cp1, Point cp2) : base(renderSurface)
        {
            this.m_Point1 = cp1;
            this.m_Point2 = cp2;
        }

        /// <summary>
        /// Setting m_Is3D here is what routes drawing to the Point3D overload; the 2D points stay
        /// at their defaults.
        /// </summary>
        public LineDrawingInstruction(IViewSupportsCursor renderSurface, Point3D cp1, Point3D cp2) : base(renderSurface)
        {
            this.m_Point3D1 = cp1;
            this.m_Point3D2 = cp2;
            this.m_Is3D = true;
        }

        protected override void DoPenMovement(IViewNativeDrawingInstructions device)
        {
            if (device != null)
            {
                // Exactly one of the two DrawLine overloads runs per call.
                if (!this.m_Is3D)
                {
                    device.DrawLine(this.m_Point1, this.m_Point2);
                    return;
                }
                device.DrawLine(this.m_Point3D1, this.m_Point3D2);
            }
        }

        private Point m_Point1;
        private Point m_Point2;
        private Point3D m_Point3D1;
        private Point3D m_Point3D2;
        private bool m_Is3D;
    }
}
