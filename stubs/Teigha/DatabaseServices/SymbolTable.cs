// Stand-in for the CAD library's Teigha.DatabaseServices.SymbolTable: named records, looked up without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>, IOwnerOfObjects
    {
        private readonly List<ObjectId> _records = new List<ObjectId>();

        private IEnumerable<ObjectId> Live => _records.Where(i => !i.IsErased);

        public bool Has(string name) => Find(name).IsValid;
        public bool Has(ObjectId id) => Live.Contains(id);

        public ObjectId this[string name]
        {
            get
            {
                var id = Find(name);
                if (id.IsNull) throw new Exception(ErrorStatus.KeyNotFound, name);
                return id;
            }
        }

        private ObjectId Find(string name)
            => Live.FirstOrDefault(i => string.Equals(((SymbolTableRecord)i.Target).Name, name, StringComparison.OrdinalIgnoreCase));

        public ObjectId Add(SymbolTableRecord record)
        {
            if (Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            if (string.IsNullOrEmpty(record.Name)) throw new Exception(ErrorStatus.InvalidInput, "A record needs a name.");
            if (Has(record.Name)) throw new Exception(ErrorStatus.DuplicateRecordName, record.Name);
            return AddInternal(record);
        }

        internal ObjectId AddInternal(SymbolTableRecord record)
        {
            var id = Database.AddObject(record, ObjectId);
            _records.Add(id);
            (record as BlockTableRecord)?.AddPending();
            return id;
        }

        void IOwnerOfObjects.Forget(ObjectId id) => _records.Remove(id);

        public IEnumerator<ObjectId> GetEnumerator() => Live.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
