// Stand-in for Brimeto.Vce.Core.SelectionCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>A list of selected members.</summary>
    public class SelectionCollection : ICollectionOfEntities
    {
        private readonly List<ISnapIn> items;

        public SelectionCollection(IEnumerable<ISnapIn> items) { this.items = items.ToList(); }

        public int Count => items.Count;
        public void Add(ISnapIn snapIn) => items.Add(snapIn);
        public bool Remove(ISnapIn snapIn) => items.Remove(snapIn);
        public bool Contains(uint serialNumber) => items.Any(i => i.SerialNumber == serialNumber);
        public void CopyTo(ISnapIn[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
        public bool Empty => items.Count == 0;
        public IEnumerator<ISnapIn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
