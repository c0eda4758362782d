/*
 * IfcProduct base that keeps a protected pointer to a native record. Freeze returns the record's
 * id, or 0 when the pointer is null, and Dispose releases the record.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class ProductReference : IfcProduct, IDisposable
    {
        protected unsafe NativeLayouts.NativeRecord066* m_Instance;

        public override unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord066* instance = this.m_Instance;
            uint result;
            if (instance != null)
            {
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
                // Dispose() reaches this delete call with true; passing false reaches the
                // destructor call below.
                EXP_ProductReference_Delete_0();
                return;
            }
            EXP_ProductReference_Destructor_0();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Constructs with a null pointer, so Freeze returns 0 until a record is set.
        /// </summary>
        public ProductReference()
        {
        }
    }
}
