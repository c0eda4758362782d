/*
 * Adds a distribution system layer on top of IfcSystem with its own native record. The setter
 * forwards a predefined type, Freeze returns the native id or 0, and Dispose releases this layer
 * first, then IfcSystem's. Each native call dereferences m_Instance to a 64-bit handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcDistributionSystem : IfcSystem
    {
        private unsafe NativeLayouts.NativeRecord031* m_Instance;

        public unsafe void SetPredefinedType(IfcDistributionSystemEnum type)
        {
            NativeLayouts.NativeRecord031* instance = m_Instance;
            if (instance != null)
            {
                // Converted by numeric value into the native enum; undefined values pass through
                // unchanged.
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcDistributionSystem_PredefinedType_0(*(long*)instance, (IfcExportSDK.IfcDistributionSystemEnum)type);
            }
            // Prevents finalization of this wrapper before the native call finishes.
            GC.KeepAlive(this);
        }

        public unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord031* instance = m_Instance;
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

        public unsafe NativeLayouts.NativeRecord031* GetInstance()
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
                    EXP_IfcDistributionSystem_Delete_0();
                }
                finally
                {
                    // On the explicit path the chain goes IfcDistributionSystem, IfcSystem,
                    // IfcGroup. Each base step sits in a finally, so an earlier throw does not
                    // stop it.
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                EXP_IfcDistributionSystem_Destructor_0();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
