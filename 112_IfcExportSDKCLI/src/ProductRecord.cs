/*
 * Holds the native record IfcAirToAirHeatRecovery writes through. Freeze yields its id, 0 when the
 * pointer is null, and Dispose chooses delete or destructor by its argument.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class ProductRecord : IfcProduct, IDisposable
    {
        protected unsafe NativeLayouts.NativeRecord095* m_Instance;

        public override unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord095* instance = this.m_Instance;
            uint result;
            if (instance != null)
            {
                result = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                result = 0U;
            }
            // Ensures the garbage collector keeps this wrapper until the id read has finished.
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                EXP_ProductRecord_Delete_0();
                return;
            }
            EXP_ProductRecord_Destructor_0();
        }

        public void Dispose()
        {
            // Suppressed only after the delete call returns; a throw from it leaves finalization
            // in place.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public ProductRecord()
        {
        }
    }
}
