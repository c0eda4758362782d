// Stand-in for the CAD library's Teigha.DatabaseServices.DBObjectCollection: a list of objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class DBObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<DBObject> _items = new List<DBObject>();

        public int Count => _items.Count;
        public DBObject this[int i] => _items[i];
        public int Add(DBObject o) { _items.Add(o); return _items.Count - 1; }
        public void Remove(DBObject o) => _items.Remove(o);
        public bool Contains(DBObject o) => _items.Contains(o);
        public void Clear() => _items.Clear();
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
        public void Dispose() { }
    }
}
