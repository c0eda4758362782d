/*
 * Holds corner points in an array of its own, so later changes to the caller's array do not alter
 * CornerPoints.
 */
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public class RectangleParam
    {
        private Point3D[] box;
        public Point3D[] CornerPoints { get { return box; } private set { box = value; } }

        public RectangleParam()
        {
            CornerPoints = null;
        }
        public RectangleParam(Point3D[] cp)
        {
            CornerPoints = new Point3D[cp.Length];
            for(int i = 0; i < cp.Length; i++)
            {
                CornerPoints[i] = cp[i];
            }
        }
        
    }
}
