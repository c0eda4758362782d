/*
 * Zone layer over IfcSystem with its own native record pointer. Freeze reads the id from that
 * record and returns 0 when it is null. Dispose releases the zone level before passing the same
 * flag down to IfcSystem.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcZone : IfcSystem
    {
        private unsafe NativeLayouts.NativeRecord091* m_Instance;

        public unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord091* instance = m_Instance;
            uint result;
            if (instance != null)
            {
                // The handle passed is the first 64 bits stored at the record pointer.
                result = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                result = 0U;
            }
            GC.KeepAlive(this);
            return result;
        }

        public unsafe NativeLayouts.NativeRecord091* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    EXP_IfcZone_Delete_0();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                EXP_IfcZone_Destructor_0();
            }
            finally
            {
                // The false path mirrors the explicit one, ending in IfcGroup's destructor call.
                base.Dispose(false);
            }
        }
    }
}
