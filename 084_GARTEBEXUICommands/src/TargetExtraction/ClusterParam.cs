/*
 * Holds a point array, empty by default or copied from a given sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public class ClusterParam
    {
        public Point3D[] Points;
        public ClusterParam()
        {
            Points = new Point3D[0];
        }

        public ClusterParam(IEnumerable<Point3D> points)
        {
            // ToArray takes a snapshot of the sequence and throws if points is null.
            Points = points.ToArray();
        }
    }
}
