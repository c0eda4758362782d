using System.Collections.Generic;
using System.Linq;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// A helper class that works around a bug in the vc9.0 compiler
    /// </summary>
    /// <remarks>
    /// Do not directly construct instances of this type.
    /// Problem: The except method is buried in Enumerable, which in turn is marked sealed.
    /// Solution: Put in in an assembly whose classes are not sealed
    /// </remarks>
    internal sealed class VC9Workaround {
        /// <summary>Produces the set difference of two sequences.</summary>
        /// <returns>The set difference of the elementson the lhs not contained in rhs</returns>
        public static IEnumerable<T> Except<T> (IEnumerable<T> lhs, IEnumerable<T> rhs)
        {
            // This forwards to Enumerable.Except, so it returns the distinct items of lhs that are
            // not in rhs, using default equality, and evaluates lazily.
            return Enumerable.Except (lhs, rhs);
        }

        private VC9Workaround ()
        {
        }
    }
}
