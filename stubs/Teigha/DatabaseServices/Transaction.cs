// Stand-in for the CAD library's Teigha.DatabaseServices.Transaction: opens objects of the
// in-memory drawing; without Commit, objects it added are taken out again and erasures undone.
using System;
using System.Collections.Generic;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Transaction : IDisposable
    {
        private readonly TransactionManager _manager;
        private bool _done;
        internal readonly List<DBObject> Added = new List<DBObject>();
        internal readonly List<DBObject> Erased = new List<DBObject>();
        internal readonly List<DBObject> Written = new List<DBObject>();

        internal Transaction(TransactionManager manager) { _manager = manager; }

        public TransactionManager TransactionManager => _manager;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (id.IsNull) throw new Exception(ErrorStatus.NullObjectId);
            var obj = id.Target;
            if (obj.IsErased && !openErased) throw new Exception(ErrorStatus.WasErased);
            if (mode == OpenMode.ForWrite && !forceOpenOnLockedLayer && obj is Entity e && e.OnLockedLayer())
                throw new Exception(ErrorStatus.OnLockedLayer);
            obj.Open(mode);
            return obj;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (!add) return;
            if (!Added.Contains(obj)) Added.Add(obj);
        }

        public void Commit()
        {
            if (_done) throw new Exception(ErrorStatus.InvalidInput);
            _done = true;
            _manager.End(this, true);
        }

        public void Abort()
        {
            if (_done) return;
            _done = true;
            foreach (var o in Added) o.Database?.Remove(o);
            foreach (var o in Erased)
            {
                if (Added.Contains(o)) continue;
                o.SetErased(false);
                o.Database?.RaiseReappended(o);
            }
            _manager.End(this, false);
        }

        public void Dispose() => Abort();
    }
}
