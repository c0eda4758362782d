// Stand-in for Brimeto.Vce.Core.Query.SelectionEngine of the host application's SDK: selects the members whose
// field (read by the getter registered for their type) passes a relational operator.
using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Query
{
    public static class SelectionEngine
    {
        public static class FieldGetters
        {
            /// <summary>The field that is the member itself.</summary>
            public static readonly Guid WholeObjectGetter = new Guid("5b1e7c6e-2f4a-4a8e-9a41-0000000000ff");
        }

        public static class Operators
        {
            public static readonly Func<object, bool> AlwaysTrue = value => true;
        }

        /// <summary>
        /// The serial numbers of the members whose type has a getter in the dictionary and whose field passes the
        /// operator; with invert, of those whose field fails it.
        /// </summary>
        public static uint[] Select(IEnumerable<ISnapIn> members, IDictionary fieldGetters, RelationalOperator relationalOperator, bool invert)
        {
            var selected = new List<uint>();
            foreach (ISnapIn member in members)
            {
                if (member == null || !(fieldGetters[member.GetType()] is QueryPropertyGetter getter)) continue;
                if (relationalOperator.Evaluate(getter(member)) != invert) selected.Add(member.SerialNumber);
            }
            return selected.ToArray();
        }

        /// <summary>The same over members given as a plain enumeration (those that are entities).</summary>
        public static uint[] Select(IEnumerable members, IDictionary fieldGetters, RelationalOperator relationalOperator, bool invert)
            => Select(System.Linq.Enumerable.OfType<ISnapIn>(members), fieldGetters, relationalOperator, invert);
    }
}
