/*
 * Wrapper for a native building-storey record that handles only identity and ownership. Freeze
 * yields the native entity id, or 0 while no record is attached, which is the state the
 * constructor leaves it in. GetInstance exposes the raw pointer to other wrappers, and disposal
 * frees the record.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcBuildingStorey : IfcProduct, IDisposable
    {
        public unsafe IfcBuildingStorey()
        {
            this.m_Instance = null;
        }
        public override unsafe uint Freeze()
        {
            LongBlock45* instance = this.m_Instance;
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
        /// <summary>
        /// Ownership does not move to the caller; this wrapper's disposal still frees the record,
        /// so the wrapper must outlive any use of the pointer.
        /// </summary>
        public unsafe LongBlock45* GetInstance()
        {
            return this.m_Instance;
        }
        
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed and native release on Dispose, native release from the finalizer.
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
        ~IfcBuildingStorey()
        {
            this.Dispose(false);
        }
        private unsafe LongBlock45* m_Instance;
    }
}
