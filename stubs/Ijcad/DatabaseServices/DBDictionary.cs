// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DBDictionary: named objects of the drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>, IOwnerOfObjects
    {
        private readonly Dictionary<string, ObjectId> _entries = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public int Count => _entries.Count;
        public bool Contains(string key) => _entries.ContainsKey(key) && !_entries[key].IsErased;
        public bool Contains(ObjectId id) => _entries.Values.Contains(id);

        public ObjectId GetAt(string key)
        {
            if (!Contains(key)) throw new Exception(ErrorStatus.KeyNotFound, key);
            return _entries[key];
        }

        public ObjectId SetAt(string key, DBObject value)
        {
            if (Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            var id = value.Database == null ? Database.AddObject(value, ObjectId) : value.ObjectId;
            _entries[key] = id;
            return id;
        }

        internal void SetAtInternal(string key, ObjectId id) => _entries[key] = id;

        public void Remove(string key) => _entries.Remove(key);

        void IOwnerOfObjects.Forget(ObjectId id)
        {
            foreach (var k in _entries.Where(e => e.Value == id).Select(e => e.Key).ToList()) _entries.Remove(k);
        }

        public IEnumerator<DBDictionaryEntry> GetEnumerator() => _entries.Where(e => !e.Value.IsErased).Select(e => new DBDictionaryEntry(e.Key, e.Value)).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
