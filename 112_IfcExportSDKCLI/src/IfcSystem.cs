/*
 * Middle layer between IfcGroup and the concrete systems. It has its own native record pointer,
 * returns that record's id from Freeze, and in Dispose releases its own record before calling
 * IfcGroup's.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcSystem : IfcGroup
    {
        private unsafe NativeLayouts.NativeRecord087* m_Instance;

        /// <summary>
        /// Not an override: a call through an IfcGroup reference runs IfcGroup.Freeze and reads
        /// that class's pointer instead.
        /// </summary>
        public unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord087* instance = m_Instance;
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

        public unsafe NativeLayouts.NativeRecord087* GetInstance()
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
                    EXP_IfcSystem_Delete_0();
                }
                finally
                {
                    // In a finally so IfcGroup's cleanup runs even when this level's native call
                    // throws.
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                EXP_IfcSystem_Destructor_0();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
