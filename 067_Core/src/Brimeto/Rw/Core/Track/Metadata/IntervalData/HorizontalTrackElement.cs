/*
 * Describes a horizontal alignment piece by its type and the radius at each end of its chainage
 * interval. The radius at any chainage comes from interpolating curvature between the two ends. A
 * reversing chainage transform negates and swaps the radii through the base class hook. Equality,
 * hashing and cloning use the type and both radii on top of the inherited chainages.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Interpolation.Functions;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    /// <summary>
    /// A horizontal interval data item. This could be a curve, a straight, a spiral element, or a cant transition.
    /// </summary>
    public class HorizontalTrackElement: IntervalMetadataItemBase, IEquatable<HorizontalTrackElement>
    {
        private readonly HorizontalTrackElementType _type;
        private double _radiusStart;
        private double _radiusEnd;

        public HorizontalTrackElement(double localStartChainage, double localEndChainage, HorizontalTrackElementType type, double radiusStart, double radiusEnd)
            : base(localStartChainage, localEndChainage)
        {
            _type = type;
            RadiusStart = radiusStart;
            RadiusEnd = radiusEnd;
        }

        /// <summary>
        /// Gets a <see cref="HorizontalTrackElementType"/> value representing the type of this track element.<br/>
        /// See <see cref="HorizontalTrackElementType"/> for details.
        /// </summary>
        public HorizontalTrackElementType Type => _type;

        /// <summary>
        /// [m]
        /// </summary>
        public double RadiusStart { get => _radiusStart; private set => _radiusStart = value; }

        /// <summary>
        /// [m]
        /// </summary>
        public double RadiusEnd { get => _radiusEnd; private set => _radiusEnd = value; }

        public double InterpolateHorizontalRadius(double localChainage)
        {
            var t1 = RadiusStart;
            var t2 = RadiusEnd;
            // Equal end radii, including two zeros, are returned directly and skip the division.
            if (t1.Equals(t2))
            {
                return t1;
            }

            // Curvature 1/R is interpolated rather than the radius, and a zero radius is read as
            // zero curvature. For radii 0 and 400 over chainage 0–100, the curvature at 50 is
            // 0.00125, giving 800. An interpolated curvature of exactly zero returns 0 instead of
            // dividing.
            var curv0 = t1.Equals(0) ? 0 : 1 / t1;
            var curv1 = t2.Equals(0) ? 0 : 1 / t2;
            var interpVal = LinearInterpolation.Interpolate(localChainage, LocalStartChainage,
                LocalEndChainage, curv0, curv1);
            return interpVal.Equals(0)
                ? 0
                : 1 / interpVal;
        }

        public virtual bool Equals(HorizontalTrackElement other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            // Type is compared before the radii, and all comparisons are exact.
            if (Type != other.Type) return false;
            if (!RadiusStart.Equals(other.RadiusStart)) return false;
            return RadiusEnd.Equals(other.RadiusEnd);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as HorizontalTrackElement);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (int) Type;
                hashCode = (hashCode * 397) ^ RadiusStart.GetHashCode();
                hashCode = (hashCode * 397) ^ RadiusEnd.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Start Chainage = {0}m, End Chainage = {1}m, Type = {2}, Initial Radius = {3}, Final Radius = {4}",
                LocalStartChainage, LocalEndChainage, Type, RadiusStart, RadiusEnd);
        }

        protected override void OnChainageDirectionReversed()
        {
            // Radii are swapped and negated, so 100 then 200 becomes -200 then -100. A signed
            // radius therefore flips sign when the interval is read in the opposite direction.
            var tmp = RadiusStart;
            RadiusStart = -RadiusEnd;
            RadiusEnd = -tmp;
        }

        protected internal override byte[] ToBytes()
        {
            return TrackMetadataSerializer.SerializeHorizontalTrackElement(this);
        }

        internal override IntervalMetadataItemBase CloneItem()
        {
            // Copies through the constructor, which checks again that start does not exceed end.
            return new HorizontalTrackElement(LocalStartChainage, LocalEndChainage, Type, RadiusStart, RadiusEnd);
        }
    }
}
