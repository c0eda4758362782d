namespace FenraLor.Interoperability
{

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
	/// <summary>
	/// Base class for line segments.
	/// </summary>
	public abstract class Segment 
	{
        protected Segment()
        {

        }

        /// <summary>
        /// This value is the segment tag written to and read from the binary stream.
        /// </summary>
        public SegmentType Type { get; set; }


        public virtual bool HasZ { get; }
        public virtual WorldRectangle BoundingBox { get; }
    }
    /// <summary>
    /// Poly-line subclass.
    /// </summary>
    public class LineSegment : Segment
    {
        public List<Coordinate> Points = new List<Coordinate>();
        public LineSegment(IEnumerable<Coordinate> points)
        {
            Type = SegmentType.Line;
            Points.AddRange(points);
        }
        public override bool HasZ
        {
            get
            {
                // An empty line reports no Z.
                if (Points.Count == 0) { return false; }
                // NOTE this assumes all points are the same.
                return Points.First().HasZ;
            }
        }

        public override WorldRectangle BoundingBox
        {
            get
            {
                WorldRectangle worldRectangle = new WorldRectangle();
                foreach (Coordinate coordinate in Points)
                {
                    worldRectangle.AddPoint(coordinate);
                }
                return worldRectangle;
            }
        }
    }

    /// <summary>
    /// Cubic Bezier subclass.  (4 points: start, C1, C2, end).
    /// </summary>
    public class CubicBezierSegment : Segment
    {
        /// <summary>
        /// Initializes a new instance of the CubicBezierSegment class.
        /// </summary>
        /// <param name="points"></param>
        public CubicBezierSegment(Coordinate[] points)
        {
            // A Bezier always needs exactly four points: start, two control points, and end.
            if ((points == null) || (points.Count() != 4))
                throw new ArgumentException("The CubicBezierSegment contructor expects four points");
            Type = FenraLor.Interoperability.SegmentType.CubicBezier;
            Points = points;
        }

        public override bool HasZ
        {
            get
            {
                if (Points.Count() == 0) { return false; }
                // NOTE this assumes all points are the same.
                return Points.First().HasZ;
            }
        }

        public override WorldRectangle BoundingBox
        {
            get
            {
                WorldRectangle worldRectangle = new WorldRectangle();
                foreach (Coordinate coordinate in Points)
                {
                    worldRectangle.AddPoint(coordinate);
                }
                return worldRectangle;
            }
        }

        public Coordinate[] Points;
    }

    /// <summary>
    /// EllipticArc subclass.
    /// </summary>
    public class EllipticArcSegment : Segment
    {
        public EllipticArcSegment(
            Coordinate startPoint,
            Coordinate endPoint,
            Coordinate centerPoint,
            double semiMajorAxis,
            double semiMinorAxis,
            double startAngle,
            double endAngle,
            double rotationAngle,
            bool isCircular,
            bool isCounterClockwise,
            bool isMinor)
        {
            Type = FenraLor.Interoperability.SegmentType.EllipticArc;
            StartPoint = startPoint;
            EndPoint = endPoint;
            CenterPoint = centerPoint;
            SemiMajorAxis = semiMajorAxis;
            SemiMinorAxis = semiMinorAxis;
            StartAngle = startAngle;
            EndAngle = endAngle;
            RotationAngle = rotationAngle;
            IsCircular = isCircular;
            IsCounterClockwise = isCounterClockwise;
            IsMinor = isMinor;
        }
        public override bool HasZ
        {
            get
            {
                Coordinate coordinate = StartPoint;
                return coordinate.HasZ;
            }
        }

        public override WorldRectangle BoundingBox
        {
            get
            {
                // Only the end points are included, so an arc that bulges outward can extend past
                // this box.
                WorldRectangle worldRectangle = new WorldRectangle();
                worldRectangle.AddPoint(StartPoint);
                worldRectangle.AddPoint(EndPoint);
                return worldRectangle;
            }
        }

        /// <summary>
        /// The start point.
        /// </summary>
        public Coordinate StartPoint;
        /// <summary>
        /// The end point.
        /// </summary>
        public Coordinate EndPoint;
        /// <summary>
        /// The elliptic arc's center.
        /// </summary>
        public Coordinate CenterPoint;
        /// <summary>
        /// The major axis of the ellipse to which the elliptic arc belongs.
        /// </summary>
        public double SemiMajorAxis;
        /// <summary>
        /// The minor axis of the ellipse to which the elliptic arc belongs.
        /// </summary>
        public double SemiMinorAxis;
        /// <summary>
        /// The angle of the startpoint from the center point on the ellipse's major axis.
        /// </summary>
        public double StartAngle;
        /// <summary>
        /// The angle of the endpoint from the center point on the ellipse's major axis.
        /// </summary>
        public double EndAngle;
        /// <summary>
        /// The rotation angle of the ellipse from the horizontal line.
        /// </summary>
        public double RotationAngle;
        /// <summary>
        /// Indicates that the ellipse is circular.
        /// </summary>
        public bool IsCircular;
        /// <summary>
        /// Indicates that the curve direction is counter clockwise.
        /// </summary>
        public bool IsCounterClockwise;
        /// <summary>
        /// Indicates that the center of the ellipse is to the right of the arc.
        /// </summary>
        public bool IsMinor;
    }
}
