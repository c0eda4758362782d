/*
 * Describes a track interval over which the gauge is widened on each side, with separate left and
 * right offsets at the start and end, all in metres. The constructor checks each offset against
 * ±0.1 m, and the base class holds and validates the chainages. Equality, hashing, cloning and the
 * readable text all use the four offsets plus the inherited chainages. When a chainage transform
 * reverses direction, the base class calls back into this class to remap the offsets.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    public sealed class GaugeExtensionElement : IntervalMetadataItemBase, IEquatable<GaugeExtensionElement>
    {
        private double _startExtensionLeft;
        private double _startExtensionRight;
        private double _endExtensionLeft;
        private double _endExtensionRight;

        public GaugeExtensionElement(double localStartChainage, double localEndChainage, double startExtensionLeft, double startExtensionRight, double endExtensionLeft, double endExtensionRight)
            : base(localStartChainage, localEndChainage)
        {
            // Each offset goes through the range check, so any single value outside ±0.1 m aborts
            // construction with ArgumentOutOfRangeException. The base constructor has already
            // rejected a start chainage greater than the end.
            StartExtensionLeft = EnsureInRange(startExtensionLeft);
            StartExtensionRight = EnsureInRange(startExtensionRight);
            EndExtensionLeft = EnsureInRange(endExtensionLeft);
            EndExtensionRight = EnsureInRange(endExtensionRight);
        }

        /// <summary>
        /// [m]
        /// </summary>
        public double StartExtensionLeft { get => _startExtensionLeft; private set => _startExtensionLeft = value; }

        /// <summary>
        /// [m]
        /// </summary>
        public double StartExtensionRight { get => _startExtensionRight; private set => _startExtensionRight = value; }

        /// <summary>
        /// [m]
        /// </summary>
        public double EndExtensionLeft { get => _endExtensionLeft; private set => _endExtensionLeft = value; }

        /// <summary>
        /// [m]
        /// </summary>
        public double EndExtensionRight { get => _endExtensionRight; private set => _endExtensionRight = value; }

        /// <summary>
        /// Flag indicating if any left-hand track extension is present
        /// </summary>
        public bool HasLeftExtension => !StartExtensionLeft.Equals(0) || !EndExtensionLeft.Equals(0);

        /// <summary>
        /// Flag indicating if any right-hand track extension is present
        /// </summary>
        public bool HasRightExtension => !StartExtensionRight.Equals(0) || !EndExtensionRight.Equals(0);

        public bool Equals(GaugeExtensionElement other)
        {
            if (other == null) return false;
            // The inherited comparison checks only the two chainages. The offsets are then
            // compared exactly with double.Equals, with no tolerance.
            if (!base.Equals(other)) return false;
            return StartExtensionLeft.Equals(other.StartExtensionLeft)
                   && StartExtensionRight.Equals(other.StartExtensionRight)
                   && EndExtensionLeft.Equals(other.EndExtensionLeft)
                   && EndExtensionRight.Equals(other.EndExtensionRight);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GaugeExtensionElement);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from the chainage hash and folds in each offset by multiplying by 397 and
                // xoring. Unchecked lets the multiplication wrap instead of throwing on overflow,
                // and hashing the same fields that Equals compares gives equal elements equal
                // hashes.
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ StartExtensionLeft.GetHashCode();
                hashCode = (hashCode * 397) ^ StartExtensionRight.GetHashCode();
                hashCode = (hashCode * 397) ^ EndExtensionLeft.GetHashCode();
                hashCode = (hashCode * 397) ^ EndExtensionRight.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            var nfi = NumberFormatInfo.InvariantInfo;
            var startLeft = StartExtensionLeft;
            var startRight = StartExtensionRight;
            var endLeft = EndExtensionLeft;
            var endRight = EndExtensionRight;
            var length = LocalEndChainage - LocalStartChainage;
            // Slopes are metres of offset change per metre of chainage. For example, start 0.005
            // and end 0.015 over length 20 give 0.0005, printed after the ×1000 scaling as "5.00mm
            // - 15.00mm [0.50mm/m]". For a zero-length interval the division follows double rules
            // and gives an infinite or NaN slope.
            var slopeLeft = (endLeft - startLeft) / length;
            var slopeRight = (endRight - startRight) / length;
            // A side whose start and end offsets are both exactly zero prints as NONE instead of a
            // span.
            var left = HasLeftExtension
                ? string.Format(nfi, "{0:N2}mm - {1:N2}mm [{2:N2}mm/m]", startLeft * 1000, endLeft * 1000, slopeLeft * 1000)
                : "NONE";

            var right = HasRightExtension
                ? string.Format(nfi, "{0:N2}mm - {1:N2}mm [{2:N2}mm/m]", startRight * 1000, endRight * 1000, slopeRight * 1000)
                : "NONE";

            return string.Format(CultureInfo.InvariantCulture,
                "Start Chainage = {0}m, End Chainage = {1}m, Length = {2}m, Left = {3}, Right = {4}", LocalStartChainage,
                LocalEndChainage, length, left, right);
        }

        /// <summary>
        /// Returns <paramref name="a"/> if it is between -0.1 and 0.1.
        /// Throws otherwise
        /// </summary>
        private static double EnsureInRange(double a)
        {
            // Both bounds are inclusive: 0.1 and -0.1 pass, while 0.1000001 throws.
            if (a > 0.1 || a < -0.1)
                throw new ArgumentOutOfRangeException(nameof(a),
                    string.Format(NumberFormatInfo.InvariantInfo, "Gauge extension elements must be within 0.1m to be valid, given {0}.", a));
            return a;
        }

        protected override void OnChainageDirectionReversed()
        {
            // Running the interval the other way turns the old end into the new start and moves
            // what was on the left to the right. With start left/right 0.01/0.02 and end
            // left/right 0.03/0.04, the result is start 0.04/0.03 and end 0.02/0.01.
            var tmpLeft = StartExtensionLeft;
            var tmpRight = StartExtensionRight;
            StartExtensionLeft = EndExtensionRight;
            StartExtensionRight = EndExtensionLeft;
            EndExtensionLeft = tmpRight;
            EndExtensionRight = tmpLeft;
        }

        protected internal override byte[] ToBytes()
        {
            return TrackMetadataSerializer.SerializeGaugeExtension(this);
        }

        internal override IntervalMetadataItemBase CloneItem()
        {
            // Rebuilding through the constructor repeats the range and chainage checks on the
            // copy.
            return new GaugeExtensionElement(LocalStartChainage, LocalEndChainage, StartExtensionLeft, StartExtensionRight, EndExtensionLeft, EndExtensionRight);
        }
    }
}
