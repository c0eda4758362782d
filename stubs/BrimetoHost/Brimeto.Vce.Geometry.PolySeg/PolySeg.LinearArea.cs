// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (continued): the plan area of the line with its
// curves tessellated, and the line cut into short segments (the stand-in's line has straight segments only).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Plan area, centroid and running direction (Left: counter-clockwise), curves cut into the given number of parts.</summary>
        public void LinearArea(bool useVertical, int tessellation, out double area, out Point3D centroid, out Side side)
            => Area(out area, out centroid, out side);

        /// <summary>Plan area, centroid and running direction (Left: counter-clockwise), curves tessellated or not.</summary>
        public void LinearArea(bool useVertical, bool tessellate, out double area, out Point3D centroid, out Side side)
            => Area(out area, out centroid, out side);

        /// <summary>Splits every segment longer than maximumSegmentLength (the other settings only matter for arcs and spirals).</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, double minimumSegmentLength,
            PolySeg vertical, bool keepNodes, int options)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, vertical);

        /// <summary>As above, the vertical line given last (whether the line's own elevations are used does not matter to straight segments).</summary>
        public PolySeg Linearize(bool useVertical, double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, double minimumSegmentLength, PolySeg vertical)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, vertical);
    }
}
