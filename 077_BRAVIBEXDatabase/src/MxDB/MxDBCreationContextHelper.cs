/*
 * Runs a SQL script file against the database of a creation context this helper takes ownership
 * of, and closes and disposes that context when disposed. GenerateDatabase reports success as a
 * bool instead of throwing.
 */
using System;
using System.IO;

namespace BRAVIBEX.Database.MxDB
{
    public class MxDBCreationContextHelper : IDisposable
    {
        private MxDBCreationContext _context;
        private bool _disposed;

        public MxDBCreationContextHelper(MxDBCreationContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool GenerateDatabase(string configFolder, string mxDbScript)
        {
            var path = Path.Combine(configFolder, mxDbScript);

            // A missing script file yields false without touching the database.
            if (!File.Exists(path))
            {
                return false;
            }
            // Read and execution failures are caught and reported as false, so callers get no
            // exception details.
            try
            {
                string sql = File.ReadAllText(path);
                _context.Database.ExecuteSqlCommand(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                _context.Database.Connection.Close();
                _context?.Dispose();
                _context = null;

                // _disposed is set only on the disposing path, so a call with false leaves the
                // helper still disposable later.
                _disposed = true;
            }
        }
    }
}
