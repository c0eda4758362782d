// Stand-in for the CAD library's Teigha.DatabaseServices.BulgeVertexCollection: a list of bulge vertices.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class BulgeVertexCollection : IEnumerable<BulgeVertex>, IDisposable
    {
        private readonly List<BulgeVertex> _items = new List<BulgeVertex>();

        public int Count => _items.Count;
        public BulgeVertex this[int i] { get => _items[i]; set => _items[i] = value; }
        public int Add(BulgeVertex v) { _items.Add(v); return _items.Count - 1; }
        public void Clear() => _items.Clear();

        public IEnumerator<BulgeVertex> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
}
