/*
 * Base for IfcWindow that owns its native record. Every path that reaches native code first
 * null-checks m_Instance and keeps the wrapper alive until the call returns. Disposal frees the
 * record explicitly or, failing that, from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeWindowBase : IfcProduct, IDisposable
    {
        protected unsafe LongBlock69* m_Instance;

        /// <summary>
        /// 0 is the result when no record is attached.
        /// </summary>
        public override unsafe uint Freeze()
        {
            LongBlock69* instance = m_Instance;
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
            // Managed state and native object on explicit disposal; native object from the finalizer.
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
			// Suppressing finalization here keeps ReleaseNative from running twice.
			GC.SuppressFinalize(this);
        }
        ~NativeWindowBase()
        {
            this.Dispose(false);
        }
    }
}
