// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): records by name (case ignored).
using System;
using System.Collections.Generic;

namespace Brimeto.Core.CSD
{
    public class RecordCollection : IRecordCollection
    {
        private readonly List<IRecord> items = new List<IRecord>();

        public int Count { get { return items.Count; } }

        public IRecord Item(string Name)
        {
            return items.Find(r => string.Equals(r.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<IRecord> Items { get { return items; } }

        public void Add(IRecord record) { items.Add(record); }
    }
}
