using System;
using System.IO;
using System.Linq;
using EVNETO.Common.Page;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Edits a drawing file: a drawing open in the editor is edited there (under a document
    /// lock), another one is read into a side database and written back on Close(true).
    /// </summary>
    public class DWGFileEditor : IDisposable
    {
        private readonly string _path;
        private CadDatabase _side;
        private DocumentLock _lock;

        public DWGFileEditor(string path)
        {
            _path = path;
        }

        /// <summary>The open document of the drawing, or null when it is read into a side database.</summary>
        public Document Doc { get; private set; }

        public Database Db { get; private set; }

        public void Open(bool forWrite)
        {
            var full = Path.GetFullPath(_path);
            Doc = IJCApp.DocumentManager.Cast<Document>().FirstOrDefault(d =>
                string.Equals(Path.GetFullPath(d.Name), full, StringComparison.OrdinalIgnoreCase));
            if (Doc != null)
            {
                _lock = forWrite ? Doc.LockDocument() : null;
                Db = Doc.Database;
                return;
            }
            _side = new CadDatabase(false);
            _side.ReadDwgFile(_path, forWrite ? FileShare.None : FileShare.Read, true, null);
            Db = _side.Database;
        }

        /// <summary>A transaction on the drawing's database.</summary>
        public Transaction StartTransaction()
        {
            return Db.TransactionManager.StartTransaction();
        }

        /// <summary>Ends the edit; with save a side database is written back to the file.</summary>
        public void Close(bool save)
        {
            if (_side != null && save)
            {
                _side.Save();
            }
            _lock?.Dispose();
            _lock = null;
        }

        public void Dispose()
        {
            _lock?.Dispose();
            _lock = null;
            _side?.Dispose();
            _side = null;
        }
    }
}
