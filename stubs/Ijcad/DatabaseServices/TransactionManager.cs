// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.TransactionManager: a stack of transactions.
using System.Collections.Generic;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public class TransactionManager
    {
        private readonly List<Transaction> _stack = new List<Transaction>();

        internal TransactionManager(Database db) { Database = db; }

        internal Database Database { get; }

        public Transaction TopTransaction => _stack.Count == 0 ? null : _stack[_stack.Count - 1];
        public int NumberOfActiveTransactions => _stack.Count;

        public Transaction StartTransaction()
        {
            var t = new Transaction(this);
            _stack.Add(t);
            return t;
        }

        public OpenCloseTransaction StartOpenCloseTransaction()
        {
            var t = new OpenCloseTransaction(this);
            _stack.Add(t);
            return t;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (TopTransaction == null) throw new Exception(ErrorStatus.NoActiveTransactions);
            return TopTransaction.GetObject(id, mode, openErased);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (TopTransaction == null) throw new Exception(ErrorStatus.NoActiveTransactions);
            TopTransaction.AddNewlyCreatedDBObject(obj, add);
        }

        /// <summary>
        /// Both do nothing here; in the CAD system they bring the display up to date with the
        /// changes made so far.
        /// </summary>
        public void QueueForGraphicsFlush() { }
        public void FlushGraphics() { }

        internal void End(Transaction t, bool commit)
        {
            var i = _stack.LastIndexOf(t);
            if (i < 0) return;
            _stack.RemoveAt(i);
            // A committed inner transaction passes its changes to the outer one, which can still undo them.
            if (commit && TopTransaction != null)
            {
                TopTransaction.Added.AddRange(t.Added);
                TopTransaction.Erased.AddRange(t.Erased);
                TopTransaction.Written.AddRange(t.Written);
            }
            else if (commit)
            {
                // Objects changed in the outermost committed transaction are reported modified.
                foreach (var o in t.Written) if (!o.IsErased) Database.RaiseModified(o);
            }
        }

        internal void NoteAdded(DBObject o) => TopTransaction?.Added.Add(o);
        internal void Forget(DBObject o) => TopTransaction?.Added.Remove(o);
        internal void NoteOpenedForWrite(DBObject o) { if (TopTransaction != null && !TopTransaction.Written.Contains(o)) TopTransaction.Written.Add(o); }
        internal void NoteErased(DBObject o) => TopTransaction?.Erased.Add(o);
    }
}
