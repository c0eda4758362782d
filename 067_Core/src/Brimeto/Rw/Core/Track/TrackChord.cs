using System;
using System.Globalization;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Information on a point cloud point projected onto a track chord.
  /// </summary>
  public class TrackChord
  {
    private readonly TrackChordPosition position;
    private readonly ITrackInfo targetInfo;
    private readonly Point3D start;
    private readonly Point3D trackTarget;
    private readonly Point3D chordTarget;
    private readonly Point3D end;
    private readonly double partialLengthFromStart;
    private readonly double partialLengthToEnd;

    internal TrackChord(TrackChordPosition position, ITrackInfo targetInfo, Point3D trackTarget, Point3D start,
      Point3D end)
    {
      this.position = position;
      this.targetInfo = targetInfo;
      this.start = start;
      this.trackTarget = trackTarget;
      this.end = end;
      // Projecting the track target onto the start-end line splits the chord into two partial
      // lengths. The two parts always add up to the straight start-end distance.
      Line3D line3D = new Line3D(start, end);
      double chordLength = Point3D.Distance(start, end);
      double lengthFromStart = line3D.ProjectedDistance(trackTarget);
      double lengthToEnd = chordLength - lengthFromStart;
      // The target must project strictly between the chord ends. A target that falls on or outside
      // an end cannot yield a versine, so it throws.
      if (lengthFromStart <= 0.0 || lengthToEnd <= 0.0)
        throw new ArgumentException(LocalizedStrings.GetString(30135));
      this.partialLengthFromStart = lengthFromStart;
      this.partialLengthToEnd = lengthToEnd;
      // The chord target is the foot of the projection. For example, a 20 m chord with a 5 m
      // partial length puts it at a fraction of 0.25 from the start.
      this.chordTarget = Point3D.Lerp(start, end, lengthFromStart/chordLength);
    }

    /// <summary>
    /// Position relative to track: center, inner edge, outer edge.
    /// </summary>
    public TrackChordPosition Position
    {
      get
      {
        return this.position;
      }
    }

    /// <summary>
    /// Target projection result.
    /// </summary>
    public ITrackInfo TargetInfo
    {
      get
      {
        return this.targetInfo;
      }
    }

    /// <summary>
    /// The chord's start.
    /// </summary>
    public Point3D Start
    {
      get
      {
        return this.start;
      }
    }

    /// <summary>
    /// The projected point on the track.
    /// </summary>
    public Point3D TrackTarget
    {
      get
      {
        return this.trackTarget;
      }
    }

    /// <summary>
    /// The projected point on the chord.
    /// </summary>
    public Point3D ChordTarget
    {
      get
      {
        return this.chordTarget;
      }
    }

    /// <summary>
    /// The chord's end.
    /// </summary>
    public Point3D End
    {
      get
      {
        return this.end;
      }
    }

    /// <summary>
    /// The length between <see cref="Start"/> and <see cref="ChordTarget"/>.
    /// </summary>
    public double PartialLengthFromStart
    {
      get
      {
        return this.partialLengthFromStart;
      }
    }

    /// <summary>
    /// The length between <see cref="ChordTarget"/> and <see cref="End"/>.
    /// </summary>
    public double PartialLengthToEnd
    {
      get
      {
        return this.partialLengthToEnd;
      }
    }

    /// <summary>
    /// Actual 3D length of the chord.
    /// </summary>
    public double ChordLength3D
    {
      get
      {
        return this.PartialLengthFromStart + this.PartialLengthToEnd;
      }
    }

    /// <summary>
    /// 2D length of the chord.
    /// </summary>
    public double ChordLength2D
    {
      get
      {
        return Point3D.Distance2D(this.Start, this.End);
      }
    }

    /// <summary>
    /// Computes the versine along this chord in direction to the center of curvature.
    /// </summary>
    /// <param name="perpendicularToCant">True if the versines are to be computed perpendicular to the cant.
    /// When false the horizontal and vertical versines are computed separately along local X- and Z-directions,
    /// not accounting for the effects of the track inclination on the computed radii.</param>
    /// <returns>Versine.</returns>
    public TrackChordVersines ComputeVersines(bool perpendicularToCant)
    {
      // The axes are built from the chord direction and the track inclination. When
      // perpendicularToCant is false the inclination does not tilt them.
      Vector3D chordLength = new Vector3D(this.Start, this.End);
      bool k = true;
      bool m = perpendicularToCant;
      double n = this.TargetInfo.Inclination;
      CoordinateAxesCalculator.ComputeAxes(chordLength, k, m, n, out Vector3D normalizedHeight, out Vector3D unitVector1, out Vector3D unitVector2);
      // This 3x2 system is solved by least squares. It expresses the offset from the chord target
      // to the track target as a height part plus a lateral part. The lateral axis is negated so
      // the horizontal sign points toward the center of curvature.
      SVD p = new SVD(new double[][]
      {
        new double[]
        {
          normalizedHeight.X,
          -unitVector2.X
        },
        new double[]
        {
          normalizedHeight.Y,
          -unitVector2.Y
        },
        new double[]
        {
          normalizedHeight.Z,
          -unitVector2.Z
        }
      });
      double[] d = new Vector3D(this.chordTarget, this.TrackTarget).ToArray();
      double[] e = p.Solve(d);
      // e[1] is stored as the horizontal versine and e[0] as the vertical one, in that order.
      return new TrackChordVersines(this.Position, perpendicularToCant, e[1], e[0]);
    }

    /// <summary>
    /// Debug details of this instance.
    /// </summary>
    public override string ToString()
    {
      TrackChordVersines a = this.ComputeVersines(true);
      return string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(30083), TargetInfo.LocalStation, this.PartialLengthFromStart, this.PartialLengthToEnd, a);
    }
  }
}
