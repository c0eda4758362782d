/*
 * Base class for the dispose pattern: Dispose() and the finalizer both call Dispose(bool), which
 * runs the overridable release hooks once, guarded by the disposed flag.
 */
using System;

namespace Brimeto.ExternalService.Core
{
    public class DisposableObject : IDisposable
    {
        protected bool disposed = false;

        ~DisposableObject() => Dispose(false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // Managed hooks run only on the Dispose() path, never during finalization.
            if (disposing)
            {
                ReleaseManagedResources();
            }

            ReleaseUnmanagedResources();

            disposed = true;
        }
        protected virtual void ReleaseManagedResources()
        {
        }
        protected virtual void ReleaseUnmanagedResources()
        {
        }
    }
}
