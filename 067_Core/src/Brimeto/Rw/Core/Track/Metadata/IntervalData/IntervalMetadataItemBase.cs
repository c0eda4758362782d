/*
 * Holds the chainage interval shared by every interval metadata item, along with the rules built
 * on it: validation at construction, inclusive containment, ordering, equality and hashing.
 * Chainages change only through TransformChainages, which keeps start at or below end. Any
 * direction reversal is handed to the subclass hook so each item can remap its own
 * direction-dependent values. Subclasses also supply serialization and cloning.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    public abstract class IntervalMetadataItemBase: ITrackIntervalMetadataItem, IEquatable<IntervalMetadataItemBase>, IComparable<IntervalMetadataItemBase>
    {
        private double _localStartChainage;
        private double _localEndChainage;

        /// <summary>
        /// Local chainage from the origin of track
        /// </summary>
        public double LocalStartChainage { get => _localStartChainage; private set => _localStartChainage = value; }

        /// <summary>
        /// Local chainage to the terminal of the track
        /// </summary>
        public double LocalEndChainage { get => _localEndChainage; private set => _localEndChainage = value; }

        /// <summary>
        /// The interval length = <c>LocalEndChainage - LocalStartChainage</c>
        /// </summary>
        public double Length => LocalEndChainage - LocalStartChainage;

        public bool Contains(double localChainage)
        {
            // Both ends are inclusive, so a zero-length interval contains its own chainage.
            return LocalStartChainage <= localChainage && localChainage <= LocalEndChainage;
        }

        #region Ctor

        protected IntervalMetadataItemBase(double localStartChainage, double localEndChainage)
        {
            // Equal start and end are allowed and give a zero-length interval; only a start
            // greater than the end throws.
            if (localStartChainage > localEndChainage)
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,"Interval start must be less than or equal to its end, given [{0},{1}]",
                    localStartChainage, localEndChainage));
            LocalStartChainage = localStartChainage;
            LocalEndChainage = localEndChainage;
        }

        #endregion

        protected abstract void OnChainageDirectionReversed();

        /// <summary>
        /// Maps both chainages of this interval through <paramref name="transform"/>.
        /// If the mapped start is not less than the mapped end, the two are swapped
        /// and <see cref="OnChainageDirectionReversed"/> is called.
        /// </summary>
        /// <param name="transform">The chainage mapping</param>
        internal void TransformChainages(Func<double,double> transform)
        {
            // map the initial local start
            var newStart = transform.Invoke(LocalStartChainage);
            // map the initial local end
            var newEnd = transform.Invoke(LocalEndChainage);
            // A mapped start equal to the mapped end also takes the reversing path and calls the
            // hook. For example, x => 1000 - x maps [100, 250] to 900 and 750, so the interval
            // becomes [750, 900] and the subclass reverses its values.
            if (newStart < newEnd)
            {
                LocalStartChainage = newStart;
                LocalEndChainage = newEnd;
                return;
            }
            LocalStartChainage = newEnd;
            LocalEndChainage = newStart;
            OnChainageDirectionReversed();
        }

        #region IEquatable<IntervalMetadataItemBase>, IComparable<IntervalMetadataItemBase>

        public bool Equals(IntervalMetadataItemBase other)
        {
            // Compares chainages exactly with double.Equals; subclasses call this and then compare
            // their own fields.
            return other != null && LocalStartChainage.Equals(other.LocalStartChainage) &&
                   LocalEndChainage.Equals(other.LocalEndChainage);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IntervalMetadataItemBase);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the two hashes by multiplying by 397 and xoring, with unchecked
                // arithmetic that wraps on overflow. Subclasses seed their own hash with this
                // value.
                var hashCode = LocalStartChainage.GetHashCode();
                hashCode = (hashCode * 397) ^ LocalEndChainage.GetHashCode();
                return hashCode;
            }
        }

        public int CompareTo(IntervalMetadataItemBase other)
        {
            // A null other sorts after this item. Otherwise items are ordered by start chainage,
            // then by end, so [0,5] precedes [0,10], which precedes [2,3].
            if (other == null) return -1;
            if (LocalStartChainage < other.LocalStartChainage) return -1;
            if (LocalStartChainage > other.LocalStartChainage) return 1;
            if (LocalEndChainage < other.LocalEndChainage) return -1;
            if (LocalEndChainage > other.LocalEndChainage) return 1;
            return 0;
        }

        #endregion

        protected internal abstract byte[] ToBytes();

        internal abstract IntervalMetadataItemBase CloneItem();
    }
}
