// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (the segment before another, and points into the
// line's own coordinate system).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The segment before the one given (null for the first).</summary>
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment Previous(Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment)
        {
            if (segment == null) return null;
            for (int i = 1; i + 1 < Points.Count; i++)
                if (Point3D.Distance2D(Points[i], segment.StartPoint) < 1e-9 && Point3D.Distance2D(Points[i + 1], segment.EndPoint) < 1e-9)
                    return SegmentAt(i - 1);
            return null;
        }

        /// <summary>Takes a world point into the line's object coordinate system (unchanged for a line with none).</summary>
        public void ConvertToOCS(ref Point3D point)
        {
            var toOcs = WorldToOCS;
            if (toOcs != null)
                point = toOcs.Transform(point);
        }
    
        /// <summary>The line as straight segments within the offsets and length given, at most the number of segments per curve given
        /// (the stand-in's straight lines stay as they are).</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, int maximumSegmentsPerCurve, PolySeg vertical, bool keepNodes, int options)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, vertical);
    
        /// <summary>A point of the line's object coordinate system in world coordinates.</summary>
        public Point3D ConvertToWCS(Point3D point)
        {
            ConvertToWCS(ref point);
            return point;
        }
    }
}
