/*
 * Describes how the pantograph height varies across a chainage interval, from a start height to an
 * end height in metres. Heights at intermediate chainages come from linear interpolation between
 * the two ends. A reversing chainage transform swaps the two heights through the base class hook.
 * Equality, hashing and cloning use both heights plus the inherited chainages.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Interpolation.Functions;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    public sealed class PantographHeightElement:IntervalMetadataItemBase, IEquatable<PantographHeightElement>
    {
        private double _pantographStartHeight;
        private double _pantographEndHeight;
        public PantographHeightElement(double localStartChainage, double localEndChainage, double pantographStartHeight, double pantographEndHeight) 
            : base(localStartChainage, localEndChainage)
        {
            PantographStartHeight = pantographStartHeight;
            PantographEndHeight = pantographEndHeight;
        }

        /// <summary>
        /// [m]
        /// </summary>
        public double PantographStartHeight { get => _pantographStartHeight; private set => _pantographStartHeight = value; }

        /// <summary>
        /// [m]
        /// </summary>
        public double PantographEndHeight { get => _pantographEndHeight; private set => _pantographEndHeight = value; }

        public double GetPantographHeightAt(double localStation)
        {
            // For example, heights 5.0 and 5.5 over chainage 0–100 give 5.2 at 40.
            return LinearInterpolation.Interpolate(localStation, LocalStartChainage, LocalEndChainage, PantographStartHeight, PantographEndHeight);
        }

        public bool Equals(PantographHeightElement other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            // Heights are compared exactly, after the inherited chainage check.
            if (!PantographStartHeight.Equals(other.PantographStartHeight)) return false;
            return PantographEndHeight.Equals(other.PantographEndHeight);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PantographHeightElement);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same multiply-by-397 and xor scheme as the base, seeded with the
                // chainage hash.
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ PantographStartHeight.GetHashCode();
                hashCode = (hashCode * 397) ^ PantographEndHeight.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "Start Chainage = {0}m, End Chainage = {1}m, Pantograph Start Height = {2}m, Pantograph End Height = {3}m", LocalStartChainage,
                LocalEndChainage, PantographStartHeight, PantographEndHeight);
        }

        protected override void OnChainageDirectionReversed()
        {
            // The heights stay tied to their physical ends: after a transform x => 100 - x, the
            // old end height becomes the start height.
            var tmp = PantographStartHeight;
            PantographStartHeight = PantographEndHeight;
            PantographEndHeight = tmp;
        }

        protected internal override byte[] ToBytes()
        {
            return TrackMetadataSerializer.SerializePantographHeight(this);
        }

        internal override IntervalMetadataItemBase CloneItem()
        {
            // Rebuilt through the constructor, so the copy runs the chainage check again.
            return new PantographHeightElement(LocalStartChainage, LocalEndChainage, PantographStartHeight,
                PantographEndHeight);
        }
    }
}
