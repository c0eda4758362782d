// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentCollection: the open drawings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;

namespace Itjp.Ijcad.ApplicationServices
{
    public class DocumentCollection : IEnumerable
    {
        private readonly List<Document> _docs = new List<Document>();
        private int _counter;

        internal DocumentCollection() { }

        public int Count => _docs.Count;
        public Document MdiActiveDocument { get; set; }
        public Document CurrentDocument => MdiActiveDocument;

        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeActivated;
        public event DocumentCollectionEventHandler DocumentToBeDeactivated;

        /// <summary>Whether another document may be made active.</summary>
        public bool DocumentActivationEnabled { get; set; } = true;

        /// <summary>
        /// Opens a drawing file as a new active document. The stand-in reads no DWG: an existing
        /// file fails with NotImplementedYet (and a missing one with FileNotFound), as Database.ReadDwgFile does.
        /// </summary>
        public Document Open(string fileName, bool forReadOnly = false, string password = null)
        {
            var db = new Database(false, false);
            db.ReadDwgFile(fileName, System.IO.FileShare.Read, true, password);
            var doc = new Document(fileName, db);
            DocumentToBeDeactivated?.Invoke(this, new DocumentCollectionEventArgs(MdiActiveDocument));
            _docs.Add(doc);
            DocumentToBeActivated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            MdiActiveDocument = doc;
            Database.WorkingDatabase = db;
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            return doc;
        }
        public event EventHandler<DocumentLockModeChangedEventArgs> DocumentLockModeChanged;

        /// <summary>Raised as a command starts; true when a handler vetoed the command.</summary>
        internal bool RaiseLockModeChanged(Document doc, string globalName)
        {
            var e = new DocumentLockModeChangedEventArgs(doc, globalName);
            DocumentLockModeChanged?.Invoke(this, e);
            return e.IsVetoed;
        }

        /// <summary>Opens a new empty drawing and makes it active. Templates cannot be read, so the name only names it.</summary>
        public Document Add(string templateFileName)
        {
            var doc = new Document($"Drawing{++_counter}.dwg", new Database(true, false));
            _docs.Add(doc);
            MdiActiveDocument = doc;
            Database.WorkingDatabase = doc.Database;
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            return doc;
        }

        public Document GetDocument(Database db) => _docs.FirstOrDefault(d => d.Database == db);

        internal void Close(Document doc)
        {
            if (!_docs.Contains(doc)) return;
            doc.RaiseBeginClose();
            DocumentToBeDestroyed?.Invoke(this, new DocumentCollectionEventArgs(doc));
            _docs.Remove(doc);
            if (MdiActiveDocument == doc)
            {
                MdiActiveDocument = _docs.LastOrDefault();
                Database.WorkingDatabase = MdiActiveDocument?.Database;
            }
        }

        public IEnumerator<Document> GetEnumerator() => _docs.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
