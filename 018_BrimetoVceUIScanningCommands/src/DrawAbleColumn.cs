/*
 * Draws a box of square section around the segment p1-p2 as twelve edges: four on a top face, four
 * vertical edges and four on a bottom face. The segment comes either from two end points or from a
 * center, a direction and a length. Only AddToBag is overridden here, and it draws nothing in a
 * limit slicer view.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAbleColumn : DrawAble
    {
        private Point3D p1;
        private Point3D p2;
        private double width;

        public DrawAbleColumn(Point3D startPoint, Point3D endPoint, double width, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            p1 = startPoint;
            p2 = endPoint;
            this.width = width;
        }

        /// <summary>
        /// The length is applied on each side of the center. Center (0,0,0), direction (1,0,0) and
        /// length 3 give ends (-3,0,0) and (3,0,0), a span of 6.
        /// </summary>
        public DrawAbleColumn(Point3D centerPoint, Vector3D direction, double length, double width, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            p1 = centerPoint - direction * length;
            p2 = centerPoint + direction * length;
            this.width = width;
        }


        public override void AddToBag(IBagControl bag)
        {
            if (!Vce.Core.Helper.IsLimitSlicerView(bag))
            {
                var p2p1 = p2 - p1;
                var xDir = p2p1.Direction;
                var start = p1;
                var end = p2;
                var yDir = xDir.Clone();
                yDir.Rotate90(Side.RightSide);
                var zDir = xDir.Clone();
                zDir.Rotate90(Side.LeftSide);
                // Corners sit half the width out along the two Rotate90 directions and are raised
                // by half the width. Later they are lowered by the full width, so the faces lie
                // half the width above and below the axis: width 2 gives Z offsets of +1 and -1.
                var halfThickness = width / 2;

                var b1 = end + yDir * halfThickness;
                var a1 = start + yDir * halfThickness;
                a1.Z += halfThickness;
                b1.Z += halfThickness;
                var b2 = end + zDir * halfThickness;
                var a2 = start + zDir * halfThickness;
                a2.Z += halfThickness;
                b2.Z += halfThickness;

                // top face
                AddLineToBag(a2, b2, bag);
                AddLineToBag(b2, b1, bag);
                AddLineToBag(a1, b1, bag);
                AddLineToBag(a2, a1, bag);

                // vertical edges
                AddLineToBag(new Point3D(a1.X, a1.Y, a1.Z - width), a1, bag);
                AddLineToBag(new Point3D(b1.X, b1.Y, b1.Z - width), b1, bag);
                AddLineToBag(new Point3D(a2.X, a2.Y, a2.Z - width), a2, bag);
                AddLineToBag(new Point3D(b2.X, b2.Y, b2.Z - width), b2, bag);

                // The corners are shifted in place, so the top face and the vertical edges must be
                // drawn before this point.
                a1.Z -= width;
                b1.Z -= width;
                a2.Z -= width;
                b2.Z -= width;

                // bottom face
                AddLineToBag(a2, b2, bag);
                AddLineToBag(b2, b1, bag);
                AddLineToBag(a1, b1, bag);
                AddLineToBag(a2, a1, bag);
            }
        }
    }
}
