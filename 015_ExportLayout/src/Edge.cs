using System;

namespace ExportLayout
{
    /// <summary>
    /// Represents an edge of a path that is going to be clipped and hold polygon information
    /// </summary>
    public class Edge
    {
        /// <summary>
        /// Ids come from a counter shared by every Edge in the process. They only feed Name, so
        /// names keep growing across calls.
        /// </summary>
        private static int _count;
        private int _id;
        private PointD _point0;
        private PointD _point1;
        private bool _isContributing;

        /// <summary>
        /// Gets the end point at bottom of the y axis
        /// </summary>
        public PointD Bottom { get { return IsLeftOriented ? _point1 : _point0; } }

        /// <summary>
        /// Gets the end point at top of the y axis
        /// </summary>
        public PointD Top { get { return IsLeftOriented ? _point0 : _point1; } }

        /// <summary>
        /// Gets whether the edge is horizontal or not
        /// </summary>
        public bool IsHorizontal { get { return _point0.Y.IsEqualTo(_point1.Y); } }

        /// <summary>
        /// Gets whether the two points of the edge had been exchanged from a initialization value or not
        /// </summary>
        public bool IsLeftOriented { get; private set; }

        /// <summary>
        /// Gets or sets whether the edge is overlapping to other edge or not
        /// </summary>
        public bool IsOverlapping { get; set; }

        /// <summary>
        /// Indicates subject edge or cilp
        /// </summary>
        public EdgeType EdgeType { get; set; } = EdgeType.NotSpecified;

        /// <summary>
        /// Gets or sets side type of the polygon the edge belongs to
        /// </summary>
        public SideType SideType { get; set; } = SideType.NotDetermined;

        /// <summary>
        /// Gets or sets it ia Polygon constributing or not
        /// </summary>
        public bool IsContributing
        {
            get
            {
                // True whenever Polygon is set, whatever the stored flag says. Setting false has
                // no visible effect until Polygon is null.
                return (this.Polygon != null) || _isContributing;
            }
            set
            {
                _isContributing = value;
            }
        }
        /// <summary>
        /// Gets or sets side type of polygon the edge belongs to and is contributing to
        /// </summary>
        public SideType PolygonSideType { get; set; } = SideType.NotDetermined;

        /// <summary>
        /// Instantiates an object of Edge
        /// </summary>
        /// <param name="p0">The point of the edge</param>
        /// <param name="p1">The point of another edge</param>
        public Edge(PointD p0, PointD p1)
        {
            // Null ends and ends that coincide within the point tolerance are rejected, because a
            // zero-length edge has no direction.
            if (p0 == null || p1 == null)
            {
                throw new ArgumentNullException();
            }

            if (p0.IsEqualTo(p1))
            {
                throw new ArgumentException("two points are located same position");
            }

            // Stores the ends so _point0 has the lower Y. When Y is equal within tolerance,
            // _point0 has the lower X instead. Example: (5,1) and (2,1) give _point0 = (2,1).
            if (p1.Y.IsGreaterThan(p0.Y))
            {
                _point0 = p0;
                _point1 = p1;
            }
            else if (p1.Y.IsLessThan(p0.Y))
            {
                _point0 = p1;
                _point1 = p0;
            }
            // horizontal edges are handled specially
            else if (p1.X.IsGreaterThan(p0.X))
            {
                _point0 = p0;
                _point1 = p1;
            }
            else
            {
                _point0 = p1;
                _point1 = p0;
            }

            // These start from the stored ends but are independent settable values. Setting them
            // neither moves the ends nor changes Bottom or Top.
            TopY = _point1.Y;
            BottomX = _point0.X;

            _id = _count;
            _count += 1;
        }

        /// <summary>
        /// Make the edge be left-oriented, the bottom has less x if it is horizontal
        /// </summary>
        public void ToLeftOriented()
        {
            // Only horizontal edges change, and there is no way to undo it. Afterwards Bottom
            // returns _point1, which is the end with the greater X, and Top returns _point0. MinX,
            // MaxX and the intersection methods still use the stored order.
            if (this.IsHorizontal) this.IsLeftOriented = true;
        }

        /// <summary>
        /// Gets minimum x from the two points of the edge
        /// </summary>
        public double MinX { get { return Math.Min(_point0.X, _point1.X); } }

        /// <summary>
        /// Gets minimum y from the two points of the edge
        /// </summary>
        public double MinY { get { return Math.Min(_point0.Y, _point1.Y); } }

        /// <summary>
        /// Gets maximum x from the two points of the edge
        /// </summary>
        public double MaxX { get { return Math.Max(_point0.X, _point1.X); } }

        /// <summary>
        /// Gets maximum y from the two points of the edge
        /// </summary>
        public double MaxY { get { return Math.Max(_point0.Y, _point1.Y); } }

        /// <summary>
        /// Gets the intersection between the edge and the other edge
        /// </summary>
        /// <param name="line">The other edge</param>
        /// <returns>Intersection point</returns>
        public PointD GetIntersection(EdgeLine line)
        {
            // The signs of d0 and d1 tell which side of the line each end lies on.
            var d0 = _point0.X * line.A + _point0.Y * line.B + line.C;
            var d1 = _point1.X * line.A + _point1.Y * line.B + line.C;

            // Only ends strictly on the same side rule out a crossing. An end lying on the line,
            // where the product is zero, still goes on to the line solve. That solve returns null
            // if this edge is parallel to the line.
            if ((d0 * d1).IsGreaterThan(0)) return null;

            return line.GetIntersection(new EdgeLine(_point0, _point1));
        }

        /// <summary>
        /// Finds an intersection point between this edge and another edge
        /// </summary>
        /// <param name="another">The edge to find an intersection with was defined</param>
        /// <returns>The instersection point was found or null</returns>
        public PointD GetIntersection(Edge another)
        {
            // The segments are tested first because EdgeLine solves for infinite lines. Collinear
            // overlapping edges pass this test, but the parallel line solve still returns null for
            // them.
            if (!Intersects(another)) return null;

            return new EdgeLine(_point0, _point1).GetIntersection(new EdgeLine(another.Bottom, another.Top));
        }

        /// <summary>
        /// Checks is there an intersection point between this edge and another edge or not
        /// </summary>
        /// <param name="another">The edge to check with was defined</param>
        /// <returns>true if there is an intersection point</returns>
        public bool Intersects(Edge another)
        {
            // Both directions are needed. (1,1)-(1,3) spans the line of (0,0)-(1,0) in neither
            // direction, while (0,-1)-(0,1) against (1,0)-(3,0) straddles one way but not the
            // other.
            return BothSides(another) && another.BothSides(this);
        }

        /// <summary>
        /// Checks whether the "another" edge hits both sides of this edge or not
        /// </summary>
        /// <param name="another">The edge to check with was defined</param>
        /// <returns>True if the point of the "another" defines on the both of side of this, otherwise,  false</returns>
        public bool BothSides(Edge another)
        {
            // s1 and s2 are the sides of another's ends relative to this edge. Zero means an end
            // is on this edge's line.
            var s1 = Ccw(_point0, another.Bottom, _point1);
            var s2 = Ccw(_point0, another.Top, _point1);
            // When both are collinear, the edges touch only if one of another's ends lies within
            // this edge. If another fully contains this edge, the reverse call in Intersects
            // catches it.
            if (s1.IsEqualTo(0) && s2.IsEqualTo(0)) return IsOn(another.Bottom) || IsOn(another.Top);
            return (s1 * s2).IsLessThanOrEqualTo(0);
        }

        /// <summary>
        /// Determines how another point is placed relative to the line through two points.
        /// uses the "ccw" algorithm and gets the cross product of two vectors: p0->p1 and p1->p2
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns>The cross product of the two vectors</returns>
        private double Ccw(PointD p0, PointD p1, PointD p2)
        {
            // Cross product of p0->p1 and p1->p2, whose sign gives the turn direction. Callers
            // pass the tested point as p1. Example: (0,0), (1,1), (2,0) gives 1*(-1) - 1*1 = -2, a
            // clockwise turn.
            double vx1 = p1.X - p0.X;
            double vy1 = p1.Y - p0.Y;
            double vx2 = p2.X - p1.X;
            double vy2 = p2.Y - p1.Y;
            return vx1 * vy2 - vx2 * vy1;
        }

        /// <summary>
        /// Checks whether the specied point lies on this edge or not
        /// </summary>
        /// <param name="p">The target checks on this edge or not</param>
        /// <returns>true if the specied point lies on this edge</returns>
        private bool IsOn(PointD p)
        {
            // The dot product of the vectors from p to each end is at most zero only when p lies
            // between the ends. This is meaningful only for a point already known to be collinear,
            // as BothSides ensures. Example: ends (0,0) and (4,0) with p = (1,0) give -1*3 = -3.
            double vx1 = _point0.X - p.X;
            double vy1 = _point0.Y - p.Y;
            double vx2 = _point1.X - p.X;
            double vy2 = _point1.Y - p.Y;
            return (vx1 * vx2 + vy1 * vy2).IsLessThanOrEqualTo(0);
        }

        /// <summary>
        /// Gets or sets the x coordinate of the point that has smaller y coordinate.
        /// </summary>
        public double BottomX { get; set; }

        /// <summary>
        /// Gets or sets the y coordinate of the point that has with greater y coordinate
        /// </summary>
        public double TopY { get; set; }

        /// <summary>
        /// Gets coefficient of the line that x per y
        /// </summary>
        public double DeltaX
        {
            get
            {
                // Change in X per unit of Y. Example: (0,0)-(2,4) gives 0.5. A horizontal edge has
                // no finite slope, so it yields an infinity signed by the X direction. With the
                // constructor's ordering this is positive infinity. NaN results only if the ends
                // match in both coordinates.
                if (_point0.Y.IsEqualTo(_point1.Y))
                {
                    if (_point0.X.IsGreaterThan(_point1.X)) return double.NegativeInfinity;
                    else if (_point0.X.IsLessThan(_point1.X)) return double.PositiveInfinity;
                    return double.NaN;
                }

                return (_point1.X - _point0.X) / (_point1.Y - _point0.Y);
            }
        }

        /// <summary>
        /// Gets or sets the polygon that the edge has been associated
        /// </summary>
        public Polygon Polygon { get; set; }

        /// <summary>
        /// Gets or sets the edge that is adhjcant to the end point of the edge
        /// </summary>
        public Edge Successor { get; set; }

        /// <summary>
        /// Gets human-readable text of the edge, includes name and two points
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0}: {1} -- {2}", Name, Bottom, Top);
        }

        /// <summary>
        /// Gets a human-readable name of the edge with id and edge type(subject/clip)
        /// </summary>
        public string Name
        {
            get
            {
                // Name is empty when EdgeType is NotSpecified.
                string name = string.Empty;
                if (this.EdgeType == EdgeType.Subject)
                    name = string.Format("S{0}", _id);
                else if (this.EdgeType == EdgeType.Clip)
                    name = string.Format("C{0}", _id);

                return name;
            }
        }
        /// <summary>
        /// Uses Bottom and Top, so the order reflects ToLeftOriented.
        /// </summary>
        public string NameWithVertex { get { return Name + ": " + this.Bottom.Name + "--" + this.Top.Name; } }
    }
}
