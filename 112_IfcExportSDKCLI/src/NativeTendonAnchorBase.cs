/*
 * Owns the native record for a tendon anchor and exposes it to IfcTendonAnchor through the
 * protected m_Instance pointer. Freeze reports the native entity id, or 0 without a record.
 * Dispose() and the finalizer both end in ReleaseNative, and Dispose() also suppresses
 * finalization so the release is not repeated.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeTendonAnchorBase : IfcProduct, IDisposable
    {
        protected unsafe LongBlock67* m_Instance;

        public override unsafe uint Freeze()
        {
            LongBlock67* instance = m_Instance;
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
            // Explicit disposal releases managed state and the native object; finalization only the
            // native object.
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
        /// <summary>
        /// Covers callers that never dispose; it skips managed release because other objects may
        /// already be collected.
        /// </summary>
        ~NativeTendonAnchorBase()
        {
            this.Dispose(false);
        }
    }
}
