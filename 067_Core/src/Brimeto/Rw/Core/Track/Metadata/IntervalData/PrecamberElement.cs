/*
 * Describes a parabolic precamber over a chainage interval. The camber is zero at both ends and
 * reaches MidSpan at the midpoint. Equality, hashing and cloning use MidSpan plus the inherited
 * chainages.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    public sealed class PrecamberElement:IntervalMetadataItemBase, IEquatable<PrecamberElement>
    {
        private readonly double _midSpan;

        public PrecamberElement(double localStartChainage, double localEndChainage,double midSpan):base(localStartChainage, localEndChainage)
        {
            _midSpan = midSpan;
        }

        /// <summary>
        /// [m]
        /// </summary>
        public double MidSpan => _midSpan;

        /// <summary>
        /// [m]
        /// </summary>
        public double MidChainage => (LocalEndChainage + LocalStartChainage) / 2;

        public double GetSpanAt(double localChainage)
        {
            var p1 = LocalStartChainage;
            var p2 = LocalEndChainage;

            // Chainages outside the interval give no camber instead of extending the parabola.
            if (localChainage < p1 || localChainage > p2) return 0;

            var s0 = 0.5 * p1 + 0.5 * p2;
            // A parabola through zeros at p1 and p2, scaled to equal MidSpan at the midpoint s0.
            // Over [0, 20] with MidSpan 0.01, at 5 it gives 0.01 × 5 × (−15) / (10 × (−10)) =
            // 0.0075.
            return _midSpan * (localChainage - p1) * (localChainage - p2) / ((s0 - p1) * (s0 - p2));
        }

        public bool Equals(PrecamberElement other)
        {
            return other != null && base.Equals(other) && MidSpan.Equals(other.MidSpan);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Only an object of exactly this runtime type can be equal.
            if (obj.GetType() != GetType()) return false;
            return Equals((PrecamberElement) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ _midSpan.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Start Chainage = {0}m, End Chainage = {1}m, Mid-Span = {2}mm", LocalStartChainage,
                LocalEndChainage, MidSpan * 1000);
        }

        /// <summary>
        /// Empty because the parabola is symmetric about the midpoint, so reversing the interval
        /// leaves the camber at every physical point unchanged.
        /// </summary>
        protected override void OnChainageDirectionReversed()
        {
        }

        protected internal override byte[] ToBytes()
        {
            return TrackMetadataSerializer.SerializePrecamber(this);
        }

        internal override IntervalMetadataItemBase CloneItem()
        {
            return new PrecamberElement(LocalStartChainage, LocalEndChainage, MidSpan);
        }
    }
}
