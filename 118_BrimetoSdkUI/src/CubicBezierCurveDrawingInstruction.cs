/*
 * Draws a cubic Bezier curve together with its construction aids: a small marker around each
 * control point, the polyline through all four defining points, and then the curve itself. The
 * base class opens the device and calls DoPenMovement, which issues these calls in that order.
 */
namespace Brimeto.Sdk.UI
{
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.Geometry;

    public class CubicBezierCurveDrawingInstruction : DrawingInstruction
    {
        public CubicBezierCurveDrawingInstruction(IViewSupportsCursor renderSurface, Point3D startPoint, Point3D controlPoint1, Point3D controlPoint2, Point3D endPoint) : base(renderSurface)
        {
            this.m_StartPoint = startPoint;
            this.m_ControlPoint1 = controlPoint1;
            this.m_ControlPoint2 = controlPoint2;
            this.m_EndPoint = endPoint;
        }

        protected override void DoPenMovement(IViewNativeDrawingInstructions device)
        {
            // Markers go first so the polyline and the curve are drawn over them; DrawControlPoint
            // checks the device for null itself.
            this.DrawControlPoint(device, this.m_ControlPoint1);
            this.DrawControlPoint(device, this.m_ControlPoint2);
            if (device != null)
            {
                // Joins start, first control, second control and end as one polyline, showing the
                // control polygon the curve is built from.
                device.DrawLine(new Point3D[]
                {
                    this.m_StartPoint,
                    this.m_ControlPoint1,
                    this.m_ControlPoint2,
                    this.m_EndPoint
                }, 0, true);
            }
            if (device != null)
            {
                device.DrawCubicBezierCurve(this.m_StartPoint, this.m_ControlPoint1, this.m_ControlPoint2, this.m_EndPoint);
            }
        }

        /// <summary>
        /// Marks a point with an arc whose bounds are halfSize 3.0 on each side, a 6-by-6 box; for
        /// point (10,10) the bounds are X 7 to 13 and Y 13 down to 7, with the arc starting and
        /// ending at (13,10).
        /// </summary>
        private void DrawControlPoint(IViewNativeDrawingInstructions device, Point3D point)
        {
            double halfSize = 3.0;
            if (device != null)
            {
                device.DrawArc(point.X - halfSize, point.Y + halfSize, point.X + halfSize, point.Y - halfSize, point.X + halfSize, point.Y, point.X + halfSize, point.Y);
            }
        }

        private readonly Point3D m_StartPoint;
        private readonly Point3D m_ControlPoint1;
        private readonly Point3D m_ControlPoint2;
        private readonly Point3D m_EndPoint;
    }
}
