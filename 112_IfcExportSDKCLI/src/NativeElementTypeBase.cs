/*
 * Owns the native record behind an element type and frees it through the standard dispose pattern.
 * Dispose() runs both releases and suppresses finalization, while the finalizer runs only the
 * native release, since other managed objects may already be finalized then. Subclasses read
 * m_Instance to reach native code.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeElementTypeBase : IDisposable
    {
        protected unsafe NativeRecord033* m_Instance;

        /// <summary>
        /// Returns the native entity id, or 0 when no native object is attached; KeepAlive stops
        /// the finalizer from freeing the record mid-call.
        /// </summary>
        public virtual unsafe uint Freeze()
        {
            NativeRecord033* instance = m_Instance;
            uint est;
            if (instance != null)
            {
                est = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                est = 0u;
            }
            GC.KeepAlive(this);
            return est;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal releases managed state and the native object; the finalizer
            // releases the native object.
            if (disposing)
            {
                this.ReleaseManaged();
                this.ReleaseNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~NativeElementTypeBase()
        {
            this.Dispose(false);
        }
    }
}
