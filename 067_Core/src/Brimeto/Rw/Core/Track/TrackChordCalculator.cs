using System;
using System.Globalization;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Computes versines between track alignments using B-spline interpolation.
  /// </summary>
  public class TrackChordCalculator
  {
    /// <summary>
    /// Maximum number of iterations taken when refining a computed chord.
    /// </summary>
    public const int MaxIterations = 100;

    /// <summary>
    /// Computed chords are not refined any further if they differ by less than this amount.
    /// </summary>
    public const double ChordLengthPrecision = 0.0004;

    private readonly BSplineTrack track;
    private readonly double chordLengthForward;
    private readonly double chordLengthBackwards;
    private readonly bool perpendicularToCant;

    /// <summary>
    /// Creates a versine calculator using symmetric chord lengths.
    /// </summary>
    /// <param name="track">Base track.</param>
    /// <param name="chordLength">Total chord length in meters, split evenly between forward and backward projection.</param>
    /// <param name="perpendicularToCant">True if the versines are to be computed perpendicular to the cant.
    /// When false the horizontal and vertical versines are computed separately along local X- and Z-directions,
    /// not accounting for the effects of the track inclination on the computed radii.</param>
    public TrackChordCalculator(BSplineTrack track, double chordLength, bool perpendicularToCant)
    {
      if (track == null)
        throw new ArgumentNullException();
      // The total length must exceed 0.002 m, so that each half exceeds the 0.001 m minimum set by
      // the other constructor.
      if (double.IsNaN(chordLength) || double.IsInfinity(chordLength) || chordLength <= 0.002)
        throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(30198), LocalizedStrings.GetString(30154) + chordLength.ToString());
      this.track = track;
      this.chordLengthForward = chordLength/2.0;
      this.chordLengthBackwards = chordLength/2.0;
      this.perpendicularToCant = perpendicularToCant;
    }

    /// <summary>
    /// Creates a versine calculator using regular forward and backward chord lengths.
    /// </summary>
    /// <param name="track">Base track.</param>
    /// <param name="chordLengthFwd">Chord length in meters for forward projection.</param>
    /// <param name="chordLengthBwd">Chord length in meters for backward projection.</param>
    /// <param name="perpendicularToCant">True if the versines are to be computed perpendicular to the cant. See details.</param>
    public TrackChordCalculator(BSplineTrack track, double chordLengthFwd, double chordLengthBwd,
      bool perpendicularToCant)
    {
      if (track == null)
        throw new ArgumentNullException();
      if (double.IsNaN(chordLengthFwd) || double.IsInfinity(chordLengthFwd) || chordLengthFwd <= 0.001)
        throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(30175), LocalizedStrings.GetString(29742) + chordLengthFwd.ToString());
      if (double.IsNaN(chordLengthBwd) || double.IsInfinity(chordLengthBwd) || chordLengthBwd <= 0.001)
        throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(29758), LocalizedStrings.GetString(29709) + chordLengthBwd.ToString());
      this.track = track;
      this.chordLengthForward = chordLengthFwd;
      this.chordLengthBackwards = chordLengthBwd;
      this.perpendicularToCant = perpendicularToCant;
    }

    /// <summary>
    /// Chord length in meters for forward projection.
    /// </summary>
    public double ChordLengthForward
    {
      get
      {
        return this.chordLengthForward;
      }
    }

    /// <summary>
    /// Chord length in meters for backward projection.
    /// </summary>
    public double ChordLengthBackwards
    {
      get
      {
        return this.chordLengthBackwards;
      }
    }

    /// <summary>
    /// True if the versines are to be computed perpendicular to the cant.
    /// When false the horizontal and vertical versines are computed separately along local X- and Z-directions,
    /// not accounting for the effects of the track inclination on the computed radii.
    /// </summary>
    public bool PerpendicularToCant
    {
      get
      {
        return this.perpendicularToCant;
      }
    }

    /// <summary>
    /// Tries to compute versines for the given point and target position relative to the track.
    /// </summary>
    /// <param name="point">The source of the versines.</param>
    /// <param name="position">The target of the versines.</param>
    /// <param name="versines">Output versines.</param>
    /// <returns>True if versines could be computed.</returns>
    public bool TryGetVersines(Point3D point, TrackChordPosition position, out TrackChordVersines versines)
    {
      ITrackProjectionResult projection;
      // A point that cannot be projected onto the track yields default versines and false.
      if (!this.track.TryProject(true, point, true, out projection))
      {
        versines = new TrackChordVersines();
        return false;
      }

      TrackChord chord;
      if (!this.TryBuildChord(projection, position, out chord))
      {
        versines = new TrackChordVersines();
        return false;
      }
      versines = chord.ComputeVersines(this.PerpendicularToCant);
      return true;
    }

    /// <summary>
    /// Tries to compute multiple versines for the given point and target positions relative to the track.
    /// </summary>
    /// <param name="point">The source of the versines.</param>
    /// <param name="positions">The targets of the versines.</param>
    /// <param name="versines">Output versines.</param>
    /// <returns>True if versines could be computed.</returns>
    public bool TryGetVersines(Point3D point, TrackChordPosition[] positions, out TrackChordVersines[] versines)
    {
      if (positions == null)
        throw new ArgumentNullException(LocalizedStrings.GetString(29725));
      int count = positions.Length;
      if (count == 0)
        throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(29725), LocalizedStrings.GetString(29719) + count.ToString());
      // The array is allocated before projection is tried. On failure the caller gets a partly
      // filled array, and entries after the failing position stay default.
      versines = new TrackChordVersines[count];
      ITrackProjectionResult projection;
      if (!this.track.TryProject(true, point, true, out projection))
        return false;
      for (int i = 0; i < count; ++i)
      {
        TrackChord chord;
        if (!this.TryBuildChord(projection, positions[i], out chord))
          return false;
        versines[i] = chord.ComputeVersines(this.PerpendicularToCant);
      }
      return true;
    }

    /// <summary>
    /// Tries to compute versines and radii for given point and target position relative to the track.
    /// Versines and radii are computed perpendicular to the track cant, and also rails elevation is taken into account.
    /// </summary>
    /// <param name="point">The source of the versines.</param>
    /// <param name="position">The target of the versines.</param>
    /// <param name="versines">Output versines.</param>
    /// <param name="radiusH">Horizontal radius.</param>
    /// <param name="radiusV">Vertical radius.</param>
    /// <returns>True if versines and radii could be computed.</returns>
    public bool TryGetVersinesAndRadius(Point3D point, TrackChordPosition position, out TrackChordVersines versines,
      out double radiusH, out double radiusV)
    {
      double chordLengthForward = this.ChordLengthForward;
      // The radius formula assumes the target sits at the chord midpoint, so both halves must be
      // equal.
      if (!chordLengthForward.Equals(this.ChordLengthBackwards))
        throw new InvalidOperationException(string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(29795), this.ChordLengthBackwards, this.ChordLengthForward));
      // Radii are derived from versines computed along local axes, so this mode is rejected when
      // perpendicularToCant is set.
      if (this.PerpendicularToCant)
        throw new InvalidOperationException(LocalizedStrings.GetString(29865));

      radiusH = double.NaN;
      radiusV = double.NaN;
      versines = new TrackChordVersines();

      ITrackProjectionResult projection;
      TrackChord chord;
      if (!this.track.TryProject(true, point, true, out projection) || !this.TryBuildChord(projection, position, out chord))
        return false;

      // The versines are always computed with false here. Equal halves are required earlier
      // because the radius formula relies on the chord length.
      versines = chord.ComputeVersines(false);
      double chordLength2D = chord.ChordLength2D;
      // The 2D chord length is used for both radii, not the 3D length.
      versines.GetRadii(chordLength2D, out radiusH, out radiusV);
      return true;
    }

    internal bool TryBuildChord(ITrackProjectionResult projection, TrackChordPosition position, out TrackChord chord)
    {
      Func<ILocalTrackInfo, Point3D> selector = GetPointSelector(position, projection);
      LocalBSplineTrack local = this.track.LocalTrack;
      Point3D trackTarget = selector(projection);
      // The first guess steps along the station by the requested chord lengths. Over a curve the
      // straight partial lengths come out shorter, so the loop stretches the ends outward until
      // both halves match within ChordLengthPrecision.
      double backwardStation = projection.LocalStation - this.ChordLengthBackwards;
      double forwardStation = projection.LocalStation + this.ChordLengthForward;
      for (int index = 0; index < MaxIterations; ++index)
      {
        // A chord reaching past either end of the local track cannot be evaluated, so it fails
        // rather than extrapolating.
        if (backwardStation < local.LocalBeginStation || forwardStation > local.LocalEndStation)
        {
          chord = null;
          return false;
        }
        Point3D start = selector(local.EvaluateAtLocalStation(backwardStation));
        Point3D end = selector(local.EvaluateAtLocalStation(forwardStation));
        // The constructor throws when the target does not project strictly inside the chord. That
        // exception is not caught here.
        chord = new TrackChord(position, projection, trackTarget, start, end);
        double residualBackward = chord.PartialLengthFromStart - this.ChordLengthBackwards;
        double residualForward = chord.PartialLengthToEnd - this.ChordLengthForward;
        if (Math.Abs(residualBackward) < ChordLengthPrecision && Math.Abs(residualForward) < ChordLengthPrecision)
          return true;
        // Each end moves by its own residual. A half that is too long pulls its end inward, and
        // one that is too short pushes it outward. For example, a backward half measuring 9.98 m
        // against a 10 m target moves backwardStation back by 0.02.
        backwardStation += residualBackward;
        forwardStation -= residualForward;
      }
      chord = null;
      return false;
    }

    internal static Func<ILocalTrackInfo, Point3D> GetPointSelector(TrackChordPosition position, ILocalTrackInfo info)
    {
      switch (position)
      {
        case TrackChordPosition.LeftRailHead:
          Func<ILocalTrackInfo, Point3D> func1;
          // Fixed-rail selectors are created lazily and shared across all calls. The axis
          // selectors depend on the projection's reference rail, so they are built on every call.
          if ((func1 = TrackChordCalculator.SelectorCache.LeftRailHeadSelector) == null)
            func1 = TrackChordCalculator.SelectorCache.LeftRailHeadSelector = new Func<ILocalTrackInfo, Point3D>(TrackChordCalculator.SelectorCache.Instance
              .GetLeftRailAtMidOfRailHead);
          return func1;
        case TrackChordPosition.LeftRailInnerEdge:
          Func<ILocalTrackInfo, Point3D> func2;
          if ((func2 = TrackChordCalculator.SelectorCache.LeftRailInnerEdgeSelector) == null)
            func2 = TrackChordCalculator.SelectorCache.LeftRailInnerEdgeSelector = new Func<ILocalTrackInfo, Point3D>(TrackChordCalculator.SelectorCache.Instance
              .GetLeftRailAtInnerEdge);
          return func2;
        case TrackChordPosition.TrackCenter:
          return TrackChordCalculator.SelectorCache.TrackCenterSelector ??
                 (TrackChordCalculator.SelectorCache.TrackCenterSelector =
                   new Func<ILocalTrackInfo, Point3D>(TrackChordCalculator.SelectorCache.Instance.GetTrackCenter));
        case TrackChordPosition.Axis3D:
          return CreateAxis3DSelector(info);
        case TrackChordPosition.Axis2DAndGradient:
          return CreateAxis2DAndGradientSelector(info);
        case TrackChordPosition.RightRailInnerEdge:
          Func<ILocalTrackInfo, Point3D> func3;
          if ((func3 = TrackChordCalculator.SelectorCache.RightRailInnerEdgeSelector) == null)
            func3 = TrackChordCalculator.SelectorCache.RightRailInnerEdgeSelector = new Func<ILocalTrackInfo, Point3D>(TrackChordCalculator.SelectorCache.Instance
              .GetRightRailAtInnerEdge);
          return func3;
        case TrackChordPosition.RightRailHead:
          Func<ILocalTrackInfo, Point3D> func4;
          if ((func4 = TrackChordCalculator.SelectorCache.RightRailHeadSelector) == null)
            func4 = TrackChordCalculator.SelectorCache.RightRailHeadSelector = new Func<ILocalTrackInfo, Point3D>(TrackChordCalculator.SelectorCache.Instance
              .GetRightRailAtMidOfRailHead);
          return func4;
        default:
          throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(29942), LocalizedStrings.GetString(29903) + position.ToString());
      }
    }

    internal static Func<ILocalTrackInfo, Point3D> CreateAxis3DSelector(ILocalTrackInfo info)
    {
      TrackChordCalculator.AxisSideLocator locator = new TrackChordCalculator.AxisSideLocator();
      locator.side = info.PositionReferenceRail;
      return new Func<ILocalTrackInfo, Point3D>(locator.LocateAxis);
    }

    internal static Func<ILocalTrackInfo, Point3D> CreateAxis2DAndGradientSelector(ILocalTrackInfo info)
    {
      TrackChordCalculator.AxisInvertedLocator locator = new TrackChordCalculator.AxisInvertedLocator();
      locator.side = info.PositionReferenceRail;
      return new Func<ILocalTrackInfo, Point3D>(locator.LocateInvertedAxis);
    }

    [Serializable]
    private sealed class SelectorCache
    {
      public static readonly TrackChordCalculator.SelectorCache Instance = new TrackChordCalculator.SelectorCache();

      public static Func<ILocalTrackInfo, Point3D> LeftRailHeadSelector;
      public static Func<ILocalTrackInfo, Point3D> LeftRailInnerEdgeSelector;
      public static Func<ILocalTrackInfo, Point3D> TrackCenterSelector;
      public static Func<ILocalTrackInfo, Point3D> RightRailInnerEdgeSelector;
      public static Func<ILocalTrackInfo, Point3D> RightRailHeadSelector;

      public SelectorCache()
      {
      }

      internal Point3D GetLeftRailAtMidOfRailHead(ILocalTrackInfo info)
      {
        return info.LeftRailAtMidOfRailHead;
      }

      internal Point3D GetLeftRailAtInnerEdge(ILocalTrackInfo info)
      {
        return info.LeftRailAtInnerEdge;
      }

      internal Point3D GetTrackCenter(ILocalTrackInfo info)
      {
        return info.TrackCenter;
      }

      internal Point3D GetRightRailAtInnerEdge(ILocalTrackInfo info)
      {
        return info.RightRailAtInnerEdge;
      }

      internal Point3D GetRightRailAtMidOfRailHead(ILocalTrackInfo info)
      {
        return info.RightRailAtMidOfRailHead;
      }
    }

    private sealed class AxisSideLocator
    {
      public Side side;

      internal Point3D LocateAxis(ILocalTrackInfo info)
      {
        // The final argument is false here and true in AxisInvertedLocator. That is the only
        // difference between the Axis3D and Axis2DAndGradient positions.
        return info.GetTrackAxisVirtual(this.side, info.HeightReferenceRail, false);
      }
    }

    private sealed class AxisInvertedLocator
    {
      public Side side;

      internal Point3D LocateInvertedAxis(ILocalTrackInfo info)
      {
        return info.GetTrackAxisVirtual(this.side, info.HeightReferenceRail, true);
      }
    }
  }
}
