// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK: hiding the parts of a line on one side of a border, the line's own visibility, the perpendicular at a node.
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Whether the line as a whole is drawn.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>Breaks the line where it crosses the border and hides each piece that lies on the given side of it (of a closed border:
        /// its inside when it runs that way round, Left = counter-clockwise); clipped tells whether a piece was hidden.</summary>
        public void Hide(PolySeg border, Side side, out bool clipped)
        {
            clipped = false;
            if (border == null || border.Count < 2 || Count < 2)
                return;
            Break(true, border.IsClosed, border, FirstNode, LastNode);
            border.Area(out _, out _, out Side turn);
            for (int i = 0; i + 1 < Count; i++)
            {
                Point3D mid = Point3D.Lerp(Points[i], Points[i + 1], 0.5);
                bool onSide;
                if (border.IsClosed)
                    onSide = IsInside(border, mid) == (turn == side);
                else
                    onSide = border.FindPointFromPoint(mid, out _, out _, out _, out _, out _, out _, out Side at) && at == side;
                if (onSide)
                {
                    HiddenNodes.Add(i);
                    clipped = true;
                }
            }
        }

        private static bool IsInside(PolySeg polygon, Point3D point)
        {
            bool inside = false;
            var p = polygon.Points;
            for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
                if ((p[i].Y > point.Y) != (p[j].Y > point.Y) && point.X < (p[j].X - p[i].X) * (point.Y - p[i].Y) / (p[j].Y - p[i].Y) + p[i].X)
                    inside = !inside;
            return inside;
        }

        /// <summary>The plan direction a quarter turn to the right of the line's direction at the node (the direction of the element
        /// ending there at the last node); false where the line has no length there.</summary>
        public bool ComputePerpendicularRight(Brimeto.Vce.Geometry.PolySeg.Node.Node node, out Vector3D direction)
        {
            direction = new Vector3D(0, 0, 0);
            if (node == null || Count < 2)
                return false;
            int i = node.Index + 1 < Count ? node.Index : node.Index - 1;
            double dx = Points[i + 1].X - Points[i].X, dy = Points[i + 1].Y - Points[i].Y, length = System.Math.Sqrt(dx * dx + dy * dy);
            if (length < 1e-12)
                return false;
            direction = new Vector3D(dy / length, -dx / length, 0);
            return true;
        }
    }
}
