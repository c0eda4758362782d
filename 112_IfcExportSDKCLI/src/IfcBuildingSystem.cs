/*
 * Gives a system wrapper its own native record pointer: SetPredefinedType forwards an enum value
 * to native code, Freeze returns the native id or 0, and Dispose tears down this level before
 * IfcSystem's. Each native call passes the record's first 64 bits as the handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcBuildingSystem : IfcSystem
    {
        private unsafe NativeLayouts.NativeRecord016* m_Instance;

        public unsafe void SetPredefinedType(IfcBuildingSystemTypeEnum type)
        {
            NativeLayouts.NativeRecord016* instance = m_Instance;
            if (instance != null)
            {
                // The cast keeps the numeric value, so both enums must share member values.
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcBuildingSystem_PredefinedType_0(*(long*)instance, (IfcExportSDK.IfcBuildingSystemTypeEnum)type);
            }
            // Holds this wrapper alive past the native call so it cannot be finalized mid-call.
            GC.KeepAlive(this);
        }

        public unsafe uint Freeze()
        {
            NativeLayouts.NativeRecord016* instance = m_Instance;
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

        public unsafe NativeLayouts.NativeRecord016* GetInstance()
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
                    EXP_IfcBuildingSystem_Delete_0();
                }
                finally
                {
                    // Runs even if this level's native call throws, so IfcSystem and then IfcGroup
                    // still release theirs.
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                EXP_IfcBuildingSystem_Destructor_0();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
