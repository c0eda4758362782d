namespace Brimeto.Rw.Core.VectorMath.Geometry
{
  #region Using Directives

  using System;
  using System.Globalization;

  #endregion

  /// <summary>
  /// Start and end are set only in the constructor. Equal points are accepted and give zero Length.
  /// </summary>
  public sealed class LineSegment2D : ISegment2D, IEquatable<ISegment2D>
  {
    #region Constructors

    public LineSegment2D(Point2D startPoint, Point2D endPoint)
    {
      StartPoint = startPoint;
      EndPoint = endPoint;
    }

    #endregion

    #region ISegment2D Members

    /// <inheritdoc />
    public SegmentType SegmentType
    {
      get
      {
        return SegmentType.LineSegment2D;
      }
    }

    /// <inheritdoc />
    public Point2D StartPoint { get; }

    /// <inheritdoc />
    public Point2D EndPoint { get; }

    /// <inheritdoc />
    /// <remarks>By definition zero for a line segment</remarks>
    public double Bulge
    {
      get
      {
        return 0;
      }
    }

    /// <inheritdoc />
    public double Length
    {
      get
      {
        return Point2D.Distance(StartPoint, EndPoint);
      }
    }

    /// <inheritdoc />
    public Vector2D Direction
    {
      get
      {
        return new Vector2D(StartPoint, EndPoint);
      }
    }

    /// <inheritdoc />
    public double Distance(Point2D p)
    {
      return DistanceToLineSegment(p, StartPoint, EndPoint);
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Splits the line to create two new line segments where
    /// the Y coordinate of the split point is equal to <paramref name="y"/> parameter.
    /// </summary>
    /// <param name="y">The Y value for the split.</param>
    /// <returns>An array of two line segments</returns>
    /// <remarks>
    /// If the passed in value of <paramref name="y"/> is out of range
    /// (i.e. not between Start.Y and End.Y), then the original segment
    /// is returned in an array.
    /// </remarks>
    public LineSegment2D[] SplitHorizontally(double y)
    {
      var startY = StartPoint.Y;
      var endY = EndPoint.Y;
      var minY = Math.Min(startY, endY);
      var maxY = Math.Max(startY, endY);

      // The bounds are strict. A y equal to either endpoint's Y, or a horizontal segment, returns
      // the unsplit segment, so direction.Y below is never zero.
      if (minY < y && y < maxY)
      {
        var direction = this.Direction;
        // This is a fraction of the way from start to end, not an X coordinate. Example: (0,0) to
        // (4,2) split at y=1 gives direction (4,2), fraction 0.5 and split point (2,1).
        var x = (y - startY) / direction.Y;
        var intermediatePoint = StartPoint + direction * x;

        return new[]
               {
                 new LineSegment2D(StartPoint, intermediatePoint),
                 new LineSegment2D(intermediatePoint, EndPoint),
               };
      }

      return new[] { this };
    }

    /// <summary>
    /// Splits the line to create two new line segments where
    /// the X coordinate of the split point is equal to <paramref name="x"/> parameter.
    /// </summary>
    /// <param name="x">The X value for the split.</param>
    /// <returns>An array of two line segments</returns>
    /// <remarks>
    /// If the passed in value of <paramref name="x"/> is out of range
    /// (i.e. not between Start.X and End.X), then the original segment
    /// is returned in an array.
    /// </remarks>
    public LineSegment2D[] SplitVertically(double x)
    {
      var startX = StartPoint.X;
      var endX = EndPoint.X;
      var minX = Math.Min(startX, endX);
      var maxX = Math.Max(startX, endX);

      if (minX < x && x < maxX)
      {
        var direction = this.Direction;
        // As in SplitHorizontally, xi is a fraction along the segment, and the strict check keeps
        // direction.X nonzero. Example: (0,0) to (4,2) split at x=1 gives fraction 0.25 and point
        // (1,0.5).
        var xi = (x - startX) / direction.X;
        var intermediatePoint = StartPoint + direction * xi;

        return new[]
               {
                 new LineSegment2D(StartPoint, intermediatePoint),
                 new LineSegment2D(intermediatePoint, EndPoint),
               };
      }

      return new[] { this };
    }

    #endregion

    #region IEquatable<ISegment2D> Members

    public bool Equals(ISegment2D other)
    {
      // Endpoint order matters, so a segment with swapped start and end is not equal. Only
      // LineSegment2D instances can be equal.
      return (other is LineSegment2D otherSegment && StartPoint.Equals(otherSegment.StartPoint)) && EndPoint.Equals(otherSegment.EndPoint);
    }

    #endregion

    #region Object overrides

    public override bool Equals(object obj)
    {
      return Equals(obj as ISegment2D);
    }

    public override int GetHashCode()
    {
      // The ordered combination matches Equals, where start and end are not interchangeable.
      return (StartPoint.GetHashCode() * 397) ^ EndPoint.GetHashCode();
    }

    public override string ToString()
    {
      return string.Format(NumberFormatInfo.InvariantInfo, "LineSegment2D [Length={0:N3}; Start:{1:N3}; End {2:N3}]", Direction.Length(), StartPoint, EndPoint);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Distances to the line segment.
    /// </summary>
    /// <param name="p">The point.</param>
    /// <param name="v">The v.</param>
    /// <param name="w">The w.</param>
    /// <returns>The distance to the line segment.</returns>
    public static double DistanceToLineSegment(Point2D p, Point2D v, Point2D w)
    {
      // The square root is taken once, at the end. Callers that only compare distances can use the
      // squared variant.
      return Math.Sqrt(SquaredDistanceToLineSegment(p, v, w));
    }

    /// <summary>
    /// Squares the distance to the line segment.
    /// </summary>
    /// <param name="p">The point.</param>
    /// <param name="v">The v.</param>
    /// <param name="w">The w.</param>
    /// <returns>The squared distance.</returns>
    public static double SquaredDistanceToLineSegment(Point2D p, Point2D v, Point2D w)
    {
      // Return minimum distance between line segment vw and point p
      double l2 = Pow2(v.X - w.X) + Pow2(v.Y - w.Y); // i.e. |w-v|^2, length of line segment squared
      // A near-zero squared length is treated as a single point, which avoids dividing by a tiny
      // l2.
      if (l2 <= 1e-10)
      {
        return Pow2(p.X - v.X) + Pow2(p.Y - v.Y); // v == w;   -- distance to point
      }

      // t is the projection of p onto the line through v and w, as a fraction of vw: 0 at v, 1 at
      // w. Example: v=(0,0), w=(2,0), p=(1,1) gives l2=4, t=0.5, foot (1,0) and result 1.
      double t = ((p.X - v.X) * (w.X - v.X) + (p.Y - v.Y) * (w.Y - v.Y)) / l2;
      if (t < 0)
      {
        return Pow2(p.X - v.X) + Pow2(p.Y - v.Y); // Beyond the 'v' end of the segment
      }

      // With the same v and w, p=(3,1) gives t=1.5, so the nearest point is w and the result is 2.
      if (t > 1)
      {
        return Pow2(p.X - w.X) + Pow2(p.Y - w.Y);
      }

      return Pow2(p.X - (v.X + t * (w.X - v.X))) + Pow2(p.Y - (v.Y + t * (w.Y - v.Y)));  // Projection falls on the segment
    }

    /// <summary>
    /// Returns the squared quantity of the specified <paramref name="a" /> parameter
    /// </summary>
    /// <param name="a">The a.</param>
    /// <returns>The squared value of <paramref name="a" />.</returns>
    private static double Pow2(double a)
    {
      return a * a;
    }

    #endregion
  }
}
