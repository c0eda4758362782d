using System.Collections.Generic;
using System.Linq;

namespace EVNETO.DBManager
{
    /// <summary>
    /// The change of one drawing object (a row keyed by page and handle) between two snapshots of a
    /// project DB table, with the value of each column before and after.
    /// </summary>
    public class ObjectDiff
    {
        public enum eState
        {
            None,
            Added,
            Deleted,
            Modified,
            Advanced,
            Load,
        }

        /// <summary>One column of the row.</summary>
        public class ValueDiff
        {
            public ValueDiff(string name, object oldValue, object newValue)
            {
                Name = name;
                OldValue = oldValue;
                NewValue = newValue;
            }

            public string Name { get; }
            public object OldValue { get; }
            public object NewValue { get; }

            public bool HasChange => !Equals(Normalize(OldValue), Normalize(NewValue));

            private static object Normalize(object value)
            {
                return value == null || value == System.DBNull.Value ? null : value.ToString();
            }
        }

        public ObjectDiff(long pageNodeId, string handle, eState state, IEnumerable<ValueDiff> values)
        {
            PageNodeId = pageNodeId;
            Handle = handle;
            State = state;
            Values = values.ToList();
        }

        public long PageNodeId { get; }
        public string Handle { get; }
        public eState State { get; }
        public IList<ValueDiff> Values { get; }
    }
}
