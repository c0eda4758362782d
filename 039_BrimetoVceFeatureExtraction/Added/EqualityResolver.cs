// Added: the comparer of the pavement condition inspection's lane colours (written from its caller): two pairs are equal when their
// items are equal in order, so (a, b) and (b, a) are separate keys.
using System.Collections.Generic;

namespace Brimeto.Vce.FeatureExtraction
{
    public class EqualityResolver<T> : IEqualityComparer<(T, T)>
    {
        public bool Equals((T, T) a, (T, T) b)
            => EqualityComparer<T>.Default.Equals(a.Item1, b.Item1) && EqualityComparer<T>.Default.Equals(a.Item2, b.Item2);

        public int GetHashCode((T, T) pair)
            => (EqualityComparer<T>.Default.GetHashCode(pair.Item1) * 397) ^ EqualityComparer<T>.Default.GetHashCode(pair.Item2);
    }
}
