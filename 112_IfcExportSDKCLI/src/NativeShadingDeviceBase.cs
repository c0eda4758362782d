/*
 * Holds and frees the native record that IfcShadingDevice reads through m_Instance, using the
 * dispose-plus-finalizer pattern.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeShadingDeviceBase : IfcProduct, IDisposable
    {
        protected unsafe NativeRecord079* m_Instance;

        public override unsafe uint Freeze()
        {
            NativeRecord079* instance = m_Instance;
            uint est;
            if (instance != null)
            {
                // The null check comes first because reading the handle from a null record would
                // dereference null; that case yields 0 instead.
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
            // Only explicit disposal may touch managed state; the finalizer path frees just the
            // native record, and SuppressFinalize in Dispose() stops it from running a second
            // time.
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
        ~NativeShadingDeviceBase()
        {
            this.Dispose(false);
        }
    }
}
