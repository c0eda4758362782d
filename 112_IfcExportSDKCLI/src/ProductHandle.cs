/*
 * IfcProduct wrapper over a native record pointer. Freeze returns the record's id, or 0 for a null
 * pointer. Dispose releases the record with a delete or destructor call chosen by the disposing
 * flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class ProductHandle : IfcProduct, IDisposable
    {
        protected unsafe NativeLayouts.NativeRecord067* m_Instance;

        public override unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord067* instance = this.m_Instance;
            uint result;
            if (instance != null)
            {
                // Dereferences the record to its first 64 bits, which become the handle argument.
                result = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                result = 0U;
            }
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                EXP_ProductHandle_Delete_0();
                return;
            }
            EXP_ProductHandle_Destructor_0();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Prevents a finalizer run after the explicit delete.
            GC.SuppressFinalize(this);
        }

        public ProductHandle()
        {
        }
    }
}
