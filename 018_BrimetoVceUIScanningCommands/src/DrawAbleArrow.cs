/*
 * Draws an arrow as three line segments: the shaft from start to end, and two barbs running from
 * end back to points beside the shaft near its tip. CalRectanglePoint computes the two barb
 * points, and both drawing methods reuse it. Only AddToBag skips drawing when the helper reports a
 * limit slicer view.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAbleArrow : DrawAble
    {
        private Point3D start;
        private Point3D end;

        public DrawAbleArrow(Point3D start, Point3D end, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            this.start = start;
            this.end = end;
        }

        /// <summary>
        /// The barb base sits at 90% of the shaft, offset sideways along the cross product with a
        /// fixed vector by 2.5% of the length. For example, a shaft of length 10 puts the base 9
        /// units from start, with each barb point 0.25 to one side.
        /// </summary>
        private void CalRectanglePoint(out Point3D b1, out Point3D b2)
        {
            var vLine = new Vector3D(start, end);
            Vector3D yDir;
            Point3D v;

            Vector3D zDir = new Vector3D(0.5, 0.5, 0.1);

            v = start + vLine * 0.9;
            yDir = Vector3D.CrossProduct(ref vLine, ref zDir);
            yDir.Normalize();

            b1 = v + yDir * vLine.Length * 0.025;
            b2 = v - yDir * vLine.Length * 0.025;
        }

        public override void AddToBag(IBagControl bag)
        {
            if (!Vce.Core.Helper.IsLimitSlicerView(bag))
            {
                CalRectanglePoint(out var b1, out var b2);
                AddLineToBag(start, end, bag);
                AddLineToBag(end, b1, bag);
                AddLineToBag(end, b2, bag);
            }
        }

        public override void AddToOverlay(GraphicsEngine.OverlayBag bag)
        {
            CalRectanglePoint(out var b1, out var b2);
            AddLineToBag(end, b1, bag);
            AddLineToBag(start, end, bag);
            AddLineToBag(end, b2, bag);
        }
    }
}
