/*
 * Base wrapper for the group hierarchy. It holds a native record pointer, reports its id through
 * Freeze, and owns the public Dispose. That method's virtual Dispose(bool) call lands on the most
 * derived override, so subclasses clean up before reaching this level.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcGroup : IfcObject, IDisposable
    {
        private unsafe NativeLayouts.NativeRecord039* m_Instance;

        /// <summary>
        /// Leaves m_Instance null until it is assigned, so Freeze returns 0 meanwhile.
        /// </summary>
        public IfcGroup()
        {
        }

        public unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord039* instance = m_Instance;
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

        public unsafe NativeLayouts.NativeRecord039* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                EXP_IfcGroup_Delete_0();
                return;
            }
            EXP_IfcGroup_Destructor_0();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
