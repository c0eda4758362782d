// Stand-in for the host SDK's coordinate system database record lists: records counted and fetched from 1, as the database gives them.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Commands
{
    public class CsdRecords
    {
        private readonly List<object> records = new List<object>();
        public int Count => records.Count;
        /// <summary>The record at the position, counting from 1; null outside the list.</summary>
        public object Item(int index) => index >= 1 && index <= records.Count ? records[index - 1] : null;
        public void Add(object record) => records.Add(record);
    }
}
