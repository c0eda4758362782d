/*
 * Native-record owner behind IfcTendon: Freeze maps the record's leading long to an entity id
 * through GetEntityId, and disposal releases the record.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeTendonBase : IfcProduct, IDisposable
    {
        protected unsafe LongBlock66* m_Instance;

        public override unsafe uint Freeze()
        {
            LongBlock66* instance = m_Instance;
            uint est;
            if (instance != null)
            {
                est = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                est = 0u;
            }
            // GC.KeepAlive marks this wrapper live until here, so the finalizer cannot free the
            // record during the native call.
            GC.KeepAlive(this);
            return est;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed release happens only here, on explicit disposal; both paths free the native
            // record.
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
        ~NativeTendonBase()
        {
            this.Dispose(false);
        }
    }
}
