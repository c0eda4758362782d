/*
 * Draws a flat rectangle along the segment p1-p2 as four edges joining two corners at each end.
 * CalRectanglePoint places the corners. AddToBag and AddToOverlay both draw the same closed
 * outline a1, a2, b2, b1, but AddToBag skips it in a limit slicer view.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAbleRectangle : DrawAble
    {
        private Point3D p1;
        private Point3D p2;
        private double width;

        public DrawAbleRectangle(Point3D startPoint, Point3D endPoint, double width, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            p1 = startPoint;
            p2 = endPoint;
            this.width = width;
        }

        /// <summary>
        /// Each corner lies half the width from its end point along one of the two Rotate90
        /// directions, with the a corners at start and the b corners at end. A width of 4 places
        /// every corner 2 units out.
        /// </summary>
        private void CalRectanglePoint(out Point3D a1, out Point3D a2, out Point3D b1, out Point3D b2)
        {
            var vLine = p2 - p1;
            var xDir = vLine.Direction;

            Vector3D yDir;
            Vector3D zDir;
            Point3D start;
            Point3D end;

            double halfWidth;

            start = p1;
            end = p2;
            yDir = xDir.Clone();
            yDir.Rotate90(Side.RightSide);
            zDir = xDir.Clone();
            zDir.Rotate90(Side.LeftSide);

            halfWidth = width / 2;
            a1 = start + zDir * halfWidth;
            a2 = start + yDir * halfWidth;
            b1 = end + zDir * halfWidth;
            b2 = end + yDir * halfWidth;
        }

        public override void AddToBag(IBagControl bag)
        {
            if (!Vce.Core.Helper.IsLimitSlicerView(bag))
            {
                // Corners a1 and b1 share the zDir side and corners a2 and b2 share the yDir side.
                // Joining them this way closes the outline without crossing it.
                CalRectanglePoint(out var a1, out var a2, out var b1, out var b2);
                // a1 -> a2
                AddLineToBag(a1, a2, bag);
                // a2 -> b2
                AddLineToBag(a2, b2, bag);
                // b1 -> b2
                AddLineToBag(b1, b2, bag);
                // a1 -> b1
                AddLineToBag(a1, b1, bag);
            }
        }
        public override void AddToOverlay(OverlayBag bag)
        {
            CalRectanglePoint(out var a1, out var a2, out var b1, out var b2);
            // a1 -> a2
            AddLineToBag(a1, a2, bag);
            // a2 -> b2
            AddLineToBag(a2, b2, bag);
            // b1 -> b2
            AddLineToBag(b1, b2, bag);
            // a1 -> b1
            AddLineToBag(a1, b1, bag);
        }
    }
}
