/*
 * Native-record owner for slabs, subclassed by IfcSlab. The record pointer lives in m_Instance;
 * Freeze turns it into an entity id, and disposal frees it either explicitly or from the
 * finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeSlabBase : IfcProduct, IDisposable
    {
        protected unsafe LongBlock65* m_Instance;

        public override unsafe uint Freeze()
        {
            LongBlock65* instance = m_Instance;
            uint est;
            if (instance != null)
            {
                est = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                est = 0u;
            }
            // Keeps this wrapper reachable until GetEntityId returns, so the finalizer cannot free
            // the record while native code still reads it.
            GC.KeepAlive(this);
            return est;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths release the native object; explicit disposal also releases managed state.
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
			// Without this, the finalizer would later release the native record again.
			GC.SuppressFinalize(this);
        }
        ~NativeSlabBase()
        {
            this.Dispose(false);
        }
    }
}
