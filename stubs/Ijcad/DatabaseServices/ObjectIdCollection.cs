// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ObjectIdCollection: a list of object ids.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Itjp.Ijcad.DatabaseServices
{
    public class ObjectIdCollection : IList, IEnumerable<ObjectId>, IDisposable
    {
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) { _ids.AddRange(ids); }

        public int Count => _ids.Count;
        public ObjectId this[int i] { get => _ids[i]; set => _ids[i] = value; }
        public int Add(ObjectId id) { _ids.Add(id); return _ids.Count - 1; }
        public void Remove(ObjectId id) => _ids.Remove(id);
        public void RemoveAt(int i) => _ids.RemoveAt(i);
        public bool Contains(ObjectId id) => _ids.Contains(id);
        public int IndexOf(ObjectId id) => _ids.IndexOf(id);
        public void Insert(int i, ObjectId id) => _ids.Insert(i, id);
        public void Clear() => _ids.Clear();
        public void CopyTo(ObjectId[] array, int index) => _ids.CopyTo(array, index);
        public void Dispose() { }
        public IEnumerator<ObjectId> GetEnumerator() => _ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        object IList.this[int i] { get => _ids[i]; set => _ids[i] = (ObjectId)value; }
        int IList.Add(object v) => Add((ObjectId)v);
        bool IList.Contains(object v) => v is ObjectId id && Contains(id);
        int IList.IndexOf(object v) => v is ObjectId id ? IndexOf(id) : -1;
        void IList.Insert(int i, object v) => Insert(i, (ObjectId)v);
        void IList.Remove(object v) { if (v is ObjectId id) Remove(id); }
        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)_ids).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
    }
}
