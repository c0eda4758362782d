/*
 * Sets a tendon anchor's predefined type by casting the managed enum by value to the native one; a
 * wrapper without a native record ignores the call.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcTendonAnchor : NativeTendonAnchorBase
    {
        public unsafe void SetPredefinedType(IfcTendonAnchorTypeEnum type)
        {
            LongBlock67* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetTendonAnchorType(*(long*)instance, (IfcExportSDK.Structural.IfcTendonAnchorTypeEnum) type);
            }
            GC.KeepAlive(this);
        }
    }
}
