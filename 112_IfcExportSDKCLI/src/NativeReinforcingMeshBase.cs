/*
 * Product base that owns the native record for a reinforcing mesh; IfcReinforcingMesh reads
 * m_Instance for its setters and getters. Disposal follows the standard pattern, so calling
 * Dispose() frees the record once and suppresses the finalizer that would otherwise free it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public partial class NativeReinforcingMeshBase : IfcProduct, IDisposable
    {
        protected unsafe LongBlock64* m_Instance;

        /// <summary>
        /// Overrides the product's id lookup: the first long of the record is the handle passed to
        /// GetEntityId, and 0 is returned when no record is attached.
        /// </summary>
        public override unsafe uint Freeze()
        {
            LongBlock64* instance = m_Instance;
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
            // Explicit disposal releases managed state and the native object; the finalizer path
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
        ~NativeReinforcingMeshBase()
        {
            this.Dispose(false);
        }
    }
}
