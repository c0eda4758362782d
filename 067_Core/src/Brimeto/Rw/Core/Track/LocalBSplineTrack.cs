using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// A track in its own local stationing: a cubic B-spline through the track centers of its data
  /// points, with the inclination, gauge and cant offset interpolated linearly between them and
  /// the reference rails as a step function. Local stations are arc lengths along the spline from
  /// LocalBeginStation.
  /// </summary>
  public sealed class LocalBSplineTrack : IEquatable<LocalBSplineTrack>
  {
    /// <summary>
    /// The tag input is the class name, so renaming the class changes the tag written to stored
    /// bytes.
    /// </summary>
    private static readonly byte[] SerializerTag = ByteConverter.ConvertSerializerTag(nameof(LocalBSplineTrack));

    private readonly BSpline spline;
    private readonly double[] inclinations;
    private readonly double[] gauges;
    private readonly double[] cantOffsets;
    private readonly Side[] heightRails;
    private readonly Side[] positionRails;
    /// <summary>
    /// This is null unless the copy constructor with explicit rails was used; when set and not
    /// empty, it overrides the per-point rails.
    /// </summary>
    private readonly List<LocalReferenceRailInfo> referenceRails;
    private readonly ReferenceRailCalculationMode referenceRailMode;
    private TrackMetadata metadata;

    public LocalBSplineTrack(IEnumerable<TrackDataPoint> points, BSplineTrackSource source, double referenceGauge, double baseCant)
      : this(points, 0.0, source, referenceGauge, baseCant, 0.0)
    {
    }

    /// <summary>
    /// Points closer than minDistance to the previous point kept are left out.
    /// </summary>
    public LocalBSplineTrack(IEnumerable<TrackDataPoint> points, double minDistance, BSplineTrackSource source, double referenceGauge, double baseCant, double localBeginStation)
    {
      // Filtering comes before the count check, so many points that lie close together can still
      // fail it.
      TrackDataPoint[] data = points.FilterMinDistance(p => p.GetPoint(), minDistance).ToArray();
      if (data.Length < 2)
        throw new ArgumentException("A track needs at least two points.", nameof(points));
      this.spline = new BSpline(data.Select(p => p.GetPoint()));
      this.inclinations = data.Select(p => p.Inclination).ToArray();
      this.gauges = data.Select(p => p.Gauge).ToArray();
      // Only design data points carry a cant offset; all others get 0.
      this.cantOffsets = data.Select(p => (p as TrackDesignDataPoint)?.CantOffset ?? 0.0).ToArray();
      this.heightRails = data.Select(p => p.HeightReferenceRail).ToArray();
      this.positionRails = data.Select(p => p.PositionReferenceRail).ToArray();
      this.Source = source;
      this.ReferenceGauge = referenceGauge;
      this.BaseCant = baseCant;
      this.LocalBeginStation = localBeginStation;
      this.metadata = TrackMetadata.Empty;
    }

    /// <summary>
    /// A copy whose reference rails follow the given list (sorted by parameter) instead of the
    /// data points.
    /// </summary>
    public LocalBSplineTrack(LocalBSplineTrack other, IEnumerable<LocalReferenceRailInfo> referenceRails, ReferenceRailCalculationMode mode)
      : this(other.spline.Copy(), other.inclinations, other.gauges, other.cantOffsets, other.heightRails, other.positionRails,
          other.Source, other.ReferenceGauge, other.BaseCant, other.LocalBeginStation)
    {
      // The list is sorted because GetReferenceRails takes the first or last match by position.
      this.referenceRails = referenceRails.OrderBy(r => r.ParametricLocation).ToList();
      this.referenceRailMode = mode;
      // The chained constructor resets metadata to Empty, so it is copied afterwards.
      this.metadata = other.metadata;
    }

    private LocalBSplineTrack(BSpline spline, double[] inclinations, double[] gauges, double[] cantOffsets, Side[] heightRails, Side[] positionRails,
      BSplineTrackSource source, double referenceGauge, double baseCant, double localBeginStation)
    {
      this.spline = spline;
      // The arrays are cloned so a copy never shares them with its source;
      // ReverseReferenceRailAndUndefinedCantRuns changes the rail arrays in place.
      this.inclinations = (double[]) inclinations.Clone();
      this.gauges = (double[]) gauges.Clone();
      this.cantOffsets = (double[]) cantOffsets.Clone();
      this.heightRails = (Side[]) heightRails.Clone();
      this.positionRails = (Side[]) positionRails.Clone();
      this.Source = source;
      this.ReferenceGauge = referenceGauge;
      this.BaseCant = baseCant;
      this.LocalBeginStation = localBeginStation;
      this.metadata = TrackMetadata.Empty;
    }

    /// <summary>
    /// The spline through the track centers.
    /// </summary>
    public BSpline ReferenceSpline => this.spline;

    public BSplineTrackSource Source { get; }

    public double ReferenceGauge { get; }

    public double BaseCant { get; }

    public double LocalBeginStation { get; }

    public double LocalEndStation => this.LocalBeginStation + this.spline.Length();

    public TrackMetadata Metadata => this.metadata;

    public void AttachMetadata(TrackMetadata trackMetadata)
    {
      // A null argument is stored as Empty.
      this.metadata = trackMetadata ?? TrackMetadata.Empty;
    }

    public ILocalTrackInfo EvaluateAtParametric(double parametricLocation)
    {
      // Parameters outside [0, 1] are clamped, so this evaluates at the nearest end.
      double t = Math.Min(Math.Max(parametricLocation, 0.0), 1.0);
      Point3D center = this.spline.EvaluateAtParametric(t, out Vector3D forward);
      return this.CreateInfo(t, this.LocalBeginStation + this.spline.LengthAtParametric(t), center, forward);
    }

    /// <summary>
    /// As EvaluateAtParametric inside [0, 1]; outside, the track continues straight along its end
    /// tangent with the values of its end.
    /// </summary>
    public ILocalTrackInfo ExtrapolateAtParametric(double parametricLocation)
    {
      if (parametricLocation >= 0.0 && parametricLocation <= 1.0)
        return this.EvaluateAtParametric(parametricLocation);
      Point3D center = this.spline.ExtrapolateAtParametric(parametricLocation, out Vector3D forward);
      double end = parametricLocation < 0.0 ? 0.0 : 1.0;
      // The station moves linearly at the end tangent's speed. With a speed of 500, parameter 1.1
      // lies 50 past LocalEndStation.
      double speed = this.spline.Derivative(end).Length();
      double station = end.Equals(0.0)
        ? this.LocalBeginStation + (parametricLocation * speed)
        : this.LocalEndStation + ((parametricLocation - 1.0) * speed);
      return this.CreateInfo(parametricLocation, station, center, forward);
    }

    public ILocalTrackInfo EvaluateAtLocalStation(double localStation)
    {
      return this.EvaluateAtParametric(this.spline.ParametricAtLength(localStation - this.LocalBeginStation));
    }

    /// <summary>
    /// The parameter at the local station, clamped to the ends of the track.
    /// </summary>
    public double ClampParametricLocationToKnownInterpolatableRange(double localStation)
    {
      return this.spline.ParametricAtLength(localStation - this.LocalBeginStation);
    }

    /// <summary>
    /// The local stations of the data points; with ConsiderInclination and HighPrecision also the
    /// midpoints between them, so the inclination between points is sampled too.
    /// </summary>
    public IEnumerable<double> ComputeLinearizedKnotValues(LinearizationMode mode)
    {
      return this.ComputeLinearizedKnotValues(mode, 0.0, 1.0).Select(t => this.LocalBeginStation + this.spline.LengthAtParametric(t));
    }

    /// <summary>
    /// The parameters of the data points between from and to (and the two ends themselves); with
    /// ConsiderInclination and HighPrecision also the midpoints between them.
    /// </summary>
    public IEnumerable<double> ComputeLinearizedKnotValues(LinearizationMode mode, double fromParametric, double toParametric)
    {
      // The two bounds may be given in either order.
      double lo = Math.Min(fromParametric, toParametric);
      double hi = Math.Max(fromParametric, toParametric);
      var values = new List<double> { lo };
      for (int i = 0; i < this.spline.NumDataPoints; i++)
      {
        double t = this.spline.KnotValueForIndex(i);
        if (mode != LinearizationMode.Simple && i > 0)
        {
          double mid = (this.spline.KnotValueForIndex(i - 1) + t) / 2.0;
          // With knots 0, 0.5 and 1 over [0, 1], a non-Simple mode yields 0, 0.25, 0.5, 0.75 and
          // 1.
          if (mid > lo && mid < hi)
            values.Add(mid);
        }
        if (t > lo && t < hi)
          values.Add(t);
      }
      values.Add(hi);
      // Distinct matters when both bounds are equal; the result is then a single value.
      return values.Distinct().OrderBy(v => v).ToArray();
    }

    /// <summary>
    /// The places where a reference rail changes, with the rails that apply from there on.
    /// </summary>
    public IEnumerable<LocalReferenceRailInfo> EnumerateReferenceRailChanges()
    {
      // An explicit list is returned as it stands. Otherwise the first point always counts, and
      // after that each point where either rail differs from the one before.
      if (this.referenceRails != null)
      {
        foreach (LocalReferenceRailInfo info in this.referenceRails)
          yield return info;
        yield break;
      }
      for (int i = 0; i < this.heightRails.Length; i++)
      {
        if (i == 0 || this.heightRails[i] != this.heightRails[i - 1] || this.positionRails[i] != this.positionRails[i - 1])
          yield return new LocalReferenceRailInfo(this.spline.KnotValueForIndex(i), this.heightRails[i], this.positionRails[i]);
      }
    }

    /// <summary>
    /// The same track run the other way: the points in reverse order, left and right gauge
    /// extensions exchanged by the reversal of the right direction, the inclination negated. The
    /// reference rails keep their sides until ReverseReferenceRailAndUndefinedCantRuns.
    /// </summary>
    public LocalBSplineTrack CreateReversedCopy()
    {
      BSpline reversed = this.spline.Copy();
      reversed.Reverse();
      // LocalBeginStation is kept, so the reversed track covers the same station range.
      var copy = new LocalBSplineTrack(reversed,
        this.inclinations.Reverse().Select(x => -x).ToArray(),
        this.gauges.Reverse().ToArray(),
        this.cantOffsets.Reverse().ToArray(),
        this.heightRails.Reverse().ToArray(),
        this.positionRails.Reverse().ToArray(),
        this.Source, this.ReferenceGauge, this.BaseCant, this.LocalBeginStation);
      // The copy shares the same metadata object.
      copy.metadata = this.metadata;
      return copy;
    }

    /// <summary>
    /// Turns left reference rails into right ones and back, as seen in the reversed direction.
    /// </summary>
    public void ReverseReferenceRailAndUndefinedCantRuns()
    {
      // Only the per-point rail arrays change; the explicit referenceRails list is left as it is.
      for (int i = 0; i < this.heightRails.Length; i++)
      {
        this.heightRails[i] = Swap(this.heightRails[i]);
        this.positionRails[i] = Swap(this.positionRails[i]);
      }
    }

    public LocalBSplineTrack GetReversedCopy()
    {
      // Reversal comes first, and the swap then acts on the copy's own arrays, so the original is
      // unaffected.
      LocalBSplineTrack copy = this.CreateReversedCopy();
      copy.ReverseReferenceRailAndUndefinedCantRuns();
      return copy;
    }

    public static byte[] ToBytes(LocalBSplineTrack track)
    {
      byte[] splineBytes = BSpline.ToBytes(track.spline);
      int n = track.inclinations.Length;
      // Each double array is assumed to take a 4-byte length plus 8 bytes per value, and each
      // point takes two rail bytes. For n = 10 that is 272 bytes after the spline. Neither the
      // reference-rail list nor the metadata is written.
      byte[] buffer = new byte[SerializerTag.Length + 1 + 4 + 4 + 24 + splineBytes.Length + (3 * (4 + (8 * n))) + (2 * n)];
      int offset = ByteConverter.WriteSerializerTag(buffer, 0, SerializerTag, 1);
      offset = ByteConverter.Write(buffer, offset, (int) track.Source);
      offset = ByteConverter.Write(buffer, offset, n);
      offset = ByteConverter.Write(buffer, offset, track.ReferenceGauge);
      offset = ByteConverter.Write(buffer, offset, track.BaseCant);
      offset = ByteConverter.Write(buffer, offset, track.LocalBeginStation);
      offset = ByteConverter.Write(buffer, offset, splineBytes);
      offset = ByteConverter.Write(buffer, offset, track.inclinations);
      offset = ByteConverter.Write(buffer, offset, track.gauges);
      offset = ByteConverter.Write(buffer, offset, track.cantOffsets);
      for (int i = 0; i < n; i++)
      {
        // The sbyte cast lets negative Side values round-trip; values must fit in a signed byte.
        buffer[offset++] = (byte) (sbyte) track.heightRails[i];
        buffer[offset++] = (byte) (sbyte) track.positionRails[i];
      }
      return buffer;
    }

    public static int FromBytes(byte[] buffer, int offset, out LocalBSplineTrack track)
    {
      offset = ByteConverter.ReadSerializerTag(buffer, offset, SerializerTag, out byte version);
      // Only version 1 can be read.
      if (version != 1)
        throw new NotSupportedException("Version not supported: " + version);
      offset = ByteConverter.Read(buffer, offset, out int source);
      offset = ByteConverter.Read(buffer, offset, out int n);
      offset = ByteConverter.Read(buffer, offset, out double referenceGauge);
      offset = ByteConverter.Read(buffer, offset, out double baseCant);
      offset = ByteConverter.Read(buffer, offset, out double localBeginStation);
      offset = BSpline.FromBytes(buffer, offset, out BSpline spline);
      offset = ByteConverter.Read(buffer, offset, out double[] inclinations);
      offset = ByteConverter.Read(buffer, offset, out double[] gauges);
      offset = ByteConverter.Read(buffer, offset, out double[] cantOffsets);
      var heightRails = new Side[n];
      var positionRails = new Side[n];
      for (int i = 0; i < n; i++)
      {
        heightRails[i] = (Side) (sbyte) buffer[offset++];
        positionRails[i] = (Side) (sbyte) buffer[offset++];
      }
      track = new LocalBSplineTrack(spline, inclinations, gauges, cantOffsets, heightRails, positionRails, (BSplineTrackSource) source, referenceGauge, baseCant, localBeginStation);
      return offset;
    }

    public bool Equals(LocalBSplineTrack other)
    {
      // The reference-rail list, its mode and the metadata take no part in equality.
      return other != null
        && this.spline.Equals(other.spline)
        && this.inclinations.SequenceEqual(other.inclinations)
        && this.gauges.SequenceEqual(other.gauges)
        && this.cantOffsets.SequenceEqual(other.cantOffsets)
        && this.heightRails.SequenceEqual(other.heightRails)
        && this.positionRails.SequenceEqual(other.positionRails)
        && this.Source == other.Source
        && this.ReferenceGauge.Equals(other.ReferenceGauge)
        && this.BaseCant.Equals(other.BaseCant)
        && this.LocalBeginStation.Equals(other.LocalBeginStation);
    }

    public override bool Equals(object obj) => this.Equals(obj as LocalBSplineTrack);

    /// <summary>
    /// The hash uses only the spline, which Equals also compares.
    /// </summary>
    public override int GetHashCode() => this.spline.GetHashCode();

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "{0}: {1} points, stations {2:0.###} to {3:0.###}", this.Source, this.inclinations.Length, this.LocalBeginStation, this.LocalEndStation);
    }

    /// <summary>
    /// Values other than Left and Right are left unchanged.
    /// </summary>
    private static Side Swap(Side side) => side == Side.Left || side == Side.Right ? side.Opposite() : side;

    private ILocalTrackInfo CreateInfo(double t, double localStation, Point3D center, Vector3D forward)
    {
      int count = this.inclinations.Length;
      int i = 0;
      // i stops at count - 2 so that i + 1 is always valid; a t past the last knot falls in the
      // last segment.
      while (i < count - 2 && t > this.spline.KnotValueForIndex(i + 1))
        i++;
      double t0 = this.spline.KnotValueForIndex(i);
      double t1 = this.spline.KnotValueForIndex(i + 1);
      // Clamping keeps extrapolated parameters at the end values, and a zero-length segment gives
      // f = 0. With knots 0.2 and 0.4 and t = 0.3, f is 0.5.
      double f = t1 > t0 ? Math.Min(Math.Max((t - t0) / (t1 - t0), 0.0), 1.0) : 0.0;
      double inclination = this.inclinations[i] + ((this.inclinations[i + 1] - this.inclinations[i]) * f);
      double gauge = this.gauges[i] + ((this.gauges[i + 1] - this.gauges[i]) * f);
      double cantOffset = this.cantOffsets[i] + ((this.cantOffsets[i + 1] - this.cantOffsets[i]) * f);
      // At f = 1 the next point's rails apply, so a change takes effect from its own knot on.
      this.GetReferenceRails(t, f >= 1.0 ? i + 1 : i, out Side heightRail, out Side positionRail);
      return new LocalTrackInfo(t, localStation, center, forward, inclination, gauge, cantOffset, 0.0, 0.0,
        heightRail, positionRail, this.ReferenceGauge, this.BaseCant);
    }

    private void GetReferenceRails(double t, int dataIndex, out Side heightRail, out Side positionRail)
    {
      if (this.referenceRails == null || this.referenceRails.Count == 0)
      {
        heightRail = this.heightRails[dataIndex];
        positionRail = this.positionRails[dataIndex];
        return;
      }
      LocalReferenceRailInfo chosen;
      // SnapToNext takes the first change at or after t and falls back to the last. Otherwise the
      // last change at or before t is taken, falling back to the first.
      if (this.referenceRailMode == ReferenceRailCalculationMode.StepFunctionSnapToNext)
        chosen = this.referenceRails.FirstOrDefault(r => r.ParametricLocation >= t) ?? this.referenceRails[this.referenceRails.Count - 1];
      else
        chosen = this.referenceRails.LastOrDefault(r => r.ParametricLocation <= t) ?? this.referenceRails[0];
      heightRail = chosen.HeightReferenceRail;
      positionRail = chosen.PositionReferenceRail;
    }
  }
}
