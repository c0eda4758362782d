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

        /// <summary>The column of that name, or null.</summary>
        public ValueDiff GetValue(string name)
        {
            return Values.FirstOrDefault(v => v.Name == name);
        }
    }
}
