using System;
using System.Collections.Generic;
using System.Linq;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A set of continuous segments, no gaps allowed.
    /// </summary>
    public class Part : List<Segment>
    {
        /// <summary>
        /// Créate empty part.
        /// </summary>
        public Part()
        {
        }

        /// <summary>
        /// Create a new part with a single segement.
        /// </summary>
        /// <param name="s">The first segment.</param>
        public Part(Segment s)
        {
            Add(s);
        }

        /// <summary>
        /// Get the bounding box of the part. This is calculated by iterating over all segments as opposed to storing the bounding box. Do not call this within a for loop.
        /// </summary>
        public WorldRectangle BoundingBox
        {
            get
            {
                if (Count == 0)
                    return new WorldRectangle();
                // Starts from the first segment's box, so an empty part gives a default rectangle,
                // not a box at the origin.
                WorldRectangle bb = this.First().BoundingBox;
                foreach (Segment s in this)
                    bb.Union(s.BoundingBox);
                return bb;
            }
        }

        /// <summary>
        /// Returns all coordinates of interconnect lines in a list.
        /// </summary>
        /// <returns>A list of coordinates.</returns>
        public IEnumerable<Coordinate> GetCoordinates()
        {
            List<Coordinate> rv = new List<Coordinate>();
            foreach (Segment s in this)
            {
                // Segment types other than these three add nothing. For an elliptic arc only the
                // end points are listed, not the curve. Adjacent segments that share a point
                // repeat it in the result.
                if (s.Type == SegmentType.Line)
                    rv.AddRange((s as LineSegment).Points);
                else if (s.Type == SegmentType.CubicBezier)
                    rv.AddRange((s as CubicBezierSegment).Points);
                else if (s.Type == SegmentType.EllipticArc)
                {
                    rv.Add((s as EllipticArcSegment).StartPoint);
                    rv.Add((s as EllipticArcSegment).EndPoint);
                }
            }
            return rv;
        }
    }
}
