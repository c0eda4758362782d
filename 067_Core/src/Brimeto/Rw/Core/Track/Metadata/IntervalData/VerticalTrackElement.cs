/*
 * Models one element of a vertical track alignment between two local chainages, with a virtual
 * elevation at each end and a rounding radius at each junction with its neighbours. ConnectTo is
 * called on consecutive elements to check that they meet and to set the arc half lengths of the
 * rounding on both sides of the junction, using a parabola or a circle. VerticalRadiusAt then
 * splits the element into a start rounding, a straight grade and an end rounding. Reversing the
 * chainage direction swaps the start and end values.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData;

public sealed class VerticalTrackElement : IntervalMetadataItemBase, IEquatable<VerticalTrackElement>
{
    private readonly VerticalCurveType _verticalCurveType;
    private double _startVirtualElevation;
    private double _startRadius;
    private double _endVirtualElevation;
    private double _endRadius;
    private double _startArcHalfLength;
    private double _endArcHalfLength;

    public VerticalTrackElement(
        double localStartChainage,
        double startVirtualElevation,
        double startRadius,
        double localEndChainage,
        double endVirtualElevation,
        double endRadius,
        VerticalCurveType verticalCurveType)
        : base(localStartChainage, localEndChainage)
    {
        StartVirtualElevation = startVirtualElevation;
        StartRadius = startRadius;
        EndVirtualElevation = endVirtualElevation;
        EndRadius = endRadius;
        _verticalCurveType = verticalCurveType;
    }

    public VerticalCurveType VerticalCurveType => _verticalCurveType;

    public double StartVirtualElevation { get => _startVirtualElevation; private set => _startVirtualElevation = value; }

    public double StartRadius { get => _startRadius; private set => _startRadius = value; }

    /// <summary>
    /// Positive radii are sags and negative radii are crests; zero and NaN fall through to Flat.
    /// </summary>
    public VerticalIntersectionRoundingType StartType
    {
        get
        {
            switch (StartRadius)
            {
                case > 0:
                    return VerticalIntersectionRoundingType.Sag;

                case < 0:
                    return VerticalIntersectionRoundingType.Crest;

                default:
                    return VerticalIntersectionRoundingType.Flat;
            }
        }
    }

    public double EndVirtualElevation { get => _endVirtualElevation; private set => _endVirtualElevation = value; }

    public double EndRadius { get => _endRadius; private set => _endRadius = value; }

    public VerticalIntersectionRoundingType EndType => EndRadius switch
    {
        > 0 => VerticalIntersectionRoundingType.Sag,
        < 0 => VerticalIntersectionRoundingType.Crest,
        _ => VerticalIntersectionRoundingType.Flat
    };

    public double VirtualSlope
    {
        get
        {
            var d = LocalEndChainage - LocalStartChainage;
            var g = EndVirtualElevation - StartVirtualElevation;
            // Returns 0 instead of dividing when the element has zero, negative or NaN length.
            // Example: an element 200 long rising by 1 gives 0.005.
            return d is > 0 ? g / d : 0;
        }
    }

    public double StartArcHalfLength { get => _startArcHalfLength; private set => _startArcHalfLength = value; }

    public double EndArcHalfLength { get => _endArcHalfLength; private set => _endArcHalfLength = value; }

    /// <summary>
    /// Mutates both elements: this one's EndArcHalfLength and next's StartArcHalfLength. Passing
    /// null marks the end as having no rounding.
    /// </summary>
    public void ConnectTo(VerticalTrackElement next)
    {
        if (next == null)
        {
            EndArcHalfLength = 0;
            return;
        }

        // Both the chainage and the radius at the junction must agree within 0.001, since the
        // rounding there is shared by the two elements.
        if (Math.Abs(LocalEndChainage - next.LocalStartChainage) >= 0.001
            || Math.Abs(EndRadius - next.StartRadius) >= 0.001)
        {
            throw new ArgumentException(string.Format(
                NumberFormatInfo.InvariantInfo,
                "The current track element ends at chainage {0} and has radius {1} and the next track element starts at chainage {2} and has radius {3}.",
                LocalEndChainage,
                EndRadius,
                next.LocalStartChainage,
                next.StartRadius));
        }

        if (next.VerticalCurveType != VerticalCurveType)
        {
            throw new InvalidOperationException(next.VerticalCurveType.ToString());
        }

        var currentTrackLength = LocalEndChainage - LocalStartChainage;
        var nextTrackLength = next.LocalEndChainage - next.LocalStartChainage;
        var currentTrackHeightCoordinateDifference = EndVirtualElevation - StartVirtualElevation;
        var nextTrackHeightCoordinateDifference = next.EndVirtualElevation - next.StartVirtualElevation;
        switch (VerticalCurveType)
        {
            // The half length is |R / 2 * change of slope|. Example: slopes 0.01 then -0.005 with
            // radius -10000 give |-5000 * -0.015| = 75 on both sides.
            case VerticalCurveType.Parabola:
                {
                    var currentTrackSlope = currentTrackHeightCoordinateDifference / currentTrackLength;
                    var change = nextTrackHeightCoordinateDifference / nextTrackLength - currentTrackSlope;
                    var half = Math.Abs(EndRadius / 2d * change);
                    EndArcHalfLength = half;
                    next.StartArcHalfLength = half;
                    break;
                }

            case VerticalCurveType.Circle:
                {
                    // The tangent length R * tan(half the angle change) is projected onto the
                    // chainage axis with the cosine of each side's grade angle, so the two half
                    // lengths can differ slightly.
                    var currentTrackTangent = Math.Atan2(currentTrackHeightCoordinateDifference, currentTrackLength);
                    var nextTrackTangent = Math.Atan2(nextTrackHeightCoordinateDifference, nextTrackLength);
                    var change = nextTrackTangent - currentTrackTangent;
                    var t = Math.Abs(EndRadius * Math.Tan(change / 2d));
                    EndArcHalfLength = t * Math.Cos(currentTrackTangent);
                    next.StartArcHalfLength = t * Math.Cos(nextTrackTangent);
                    break;
                }

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Example for an element from 0 to 200 with start half length 30 and end half length 75:
    /// chainage 10 gives StartRadius, 100 gives 0 (straight grade), and 150 gives EndRadius since
    /// it is past 125. Chainages outside the element throw. If the two roundings overlap, the start
    /// rounding wins because it is tested first.
    /// </summary>
    public double VerticalRadiusAt(double localChainage)
    {
        var localStart = LocalStartChainage;
        var culminationStart = LocalStartChainage + StartArcHalfLength;
        var culminationEnd = LocalEndChainage - EndArcHalfLength;
        var localEnd = LocalEndChainage;
        if (localChainage < localStart || localChainage > localEnd)
        {
            var msg = string.Format(
                NumberFormatInfo.InvariantInfo,
                "The requested chainage {0} is not included in the range of this " + nameof(VerticalTrackElement) + " ({1} -> {2}).",
                localChainage, localStart, localEnd);
            throw new ArgumentOutOfRangeException("localChainage", msg);
        }

        if (localChainage < culminationStart)
        {
            return StartRadius;
        }

        return localChainage > culminationEnd ? EndRadius : 0;
    }

    /// <summary>
    /// Arc half lengths take part in equality but not in GetHashCode; equal elements still get
    /// equal hashes.
    /// </summary>
    public bool Equals(VerticalTrackElement other)
    {
        return other != null &&
               (ReferenceEquals(this, other) ||
               base.Equals(other) &&
               StartVirtualElevation.Equals(other.StartVirtualElevation) &&
               StartRadius.Equals(other.StartRadius) &&
               EndVirtualElevation.Equals(other.EndVirtualElevation) &&
               EndRadius.Equals(other.EndRadius) &&
               StartArcHalfLength.Equals(other.StartArcHalfLength) &&
               EndArcHalfLength.Equals(other.EndArcHalfLength));
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as VerticalTrackElement);
    }

    public override int GetHashCode()
    {
        // unchecked lets the multiply-and-xor combination wrap around instead of throwing on
        // overflow.
        unchecked
        {
            var hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ StartVirtualElevation.GetHashCode();
            hashCode = (hashCode * 397) ^ StartRadius.GetHashCode();
            hashCode = (hashCode * 397) ^ EndVirtualElevation.GetHashCode();
            hashCode = (hashCode * 397) ^ EndRadius.GetHashCode();
            return hashCode;
        }
    }

    public override string ToString()
    {
        var numberFormatInfo = NumberFormatInfo.InvariantInfo;
        // Half lengths below 0.001 are treated as no rounding and left out of the text.
        var startHalf = Math.Abs(StartArcHalfLength) < 0.001
            ? string.Format(numberFormatInfo, "start radius = {0} ({1}), ", StartRadius, StartType)
            : string.Format(numberFormatInfo, "start radius = {0} (half arc = {1}, {2}), ", StartRadius, StartArcHalfLength, StartType);
        var endHalf = Math.Abs(EndArcHalfLength) < 0.001
            ? string.Format(numberFormatInfo, "end radius = {0} ({1})", EndRadius, EndType)
            : string.Format(numberFormatInfo, "end radius = {0} (half arc = {1}, {2})", EndRadius, EndArcHalfLength, EndType);
        return string.Format(CultureInfo.InvariantCulture, "{0} -> {1}: {2}{3}", LocalStartChainage, LocalEndChainage, startHalf, endHalf);
    }

    /// <summary>
    /// Only the elevations, radii and arc half lengths are swapped here. A radius keeps its sign,
    /// so a sag stays a sag at its new end.
    /// </summary>
    protected override void OnChainageDirectionReversed()
    {
        var swappedStartVirtualElevation = StartVirtualElevation;
        var swappedStartRadius = StartRadius;
        var swappedStartArcHalfLength = StartArcHalfLength;
        StartVirtualElevation = EndVirtualElevation;
        StartRadius = EndRadius;
        StartArcHalfLength = EndArcHalfLength;
        EndVirtualElevation = swappedStartVirtualElevation;
        EndRadius = swappedStartRadius;
        EndArcHalfLength = swappedStartArcHalfLength;
    }

    protected internal override byte[] ToBytes()
    {
        return TrackMetadataSerializer.SerializeVerticalTrackElement(this);
    }

    internal override IntervalMetadataItemBase CloneItem()
    {
        // The constructor does not take arc half lengths, so they are copied in afterwards through
        // the private setters.
        return new VerticalTrackElement(LocalStartChainage, StartVirtualElevation, StartRadius, LocalEndChainage, EndVirtualElevation, EndRadius, VerticalCurveType)
        {
            StartArcHalfLength = StartArcHalfLength,
            EndArcHalfLength = EndArcHalfLength
        };
    }
}
