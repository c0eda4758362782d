/*
 * Wraps a port's native record. Freeze returns its id, two setters forward a predefined type and a
 * system type, and Dispose picks a delete or a destructor call. Every native call is skipped when
 * m_Instance is null, and GC.KeepAlive follows each one so the wrapper outlives the native call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class IfcDistributionPort : IfcPort, IDisposable
    {
        private unsafe NativeLayouts.NativeRecord030* m_Instance;

        public override unsafe uint Freeze()
        {
            int entityId = 0;
            NativeLayouts.NativeRecord030* instance = m_Instance;
            if (instance != null)
            {
                // The uint result goes through int and back. In an unchecked context the bits
                // survive, so 4000000000 comes back as 4000000000, and a null record yields 0.
                entityId = (int)Module1.GetEntityId(*(long*)instance);
            }
            GC.KeepAlive(this);
            return (uint)entityId;
        }

        public unsafe void SetPredefinedType(IfcDistributionPortTypeEnum type)
        {
            NativeLayouts.NativeRecord030* instance = m_Instance;
            if (instance != null)
            {
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_PredefinedType_0(*(long*)instance, (IfcExportSDK.IfcDistributionPortTypeEnum)type);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetSystemType(IfcDistributionSystemEnum systemType)
        {
            NativeLayouts.NativeRecord030* instance = m_Instance;
            if (instance != null)
            {
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_SystemType_0(*(long*)instance, (IfcExportSDK.IfcDistributionSystemEnum)systemType);
            }
            GC.KeepAlive(this);
        }

        public unsafe NativeLayouts.NativeRecord030* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() passes true and takes the delete call; false takes the destructor call.
            if (disposing)
            {
                EXP_IfcDistributionPort_Delete_0();
                return;
            }
            EXP_IfcDistributionPort_Destructor_0();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Removes this object from finalization once explicit disposal has run.
            GC.SuppressFinalize(this);
        }
    }
}
