/*
 * Element-type wrapper that forwards two operations to native code through the handle inherited
 * from its base. AddPropertySet passes the property set's native record along with this type's
 * handle and returns the native result, or 0 when either side is missing. IsTypeOf asks native
 * code for a type match and answers false when there is no native object.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public class IfcElementType : NativeElementTypeBase
    {
        public unsafe int AddPropertySet(IfcPropertySet pset)
        {
            int result = 0;
            if (m_Instance != null && pset != null)
            {
                NativeRecord063* instance = pset.GetInstance();
                result = Module1.AddElementTypePropertySet(*(long*)m_Instance, instance);
                // Keeps pset reachable until the native call returns.
                GC.KeepAlive(pset);
            }
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsTypeOf(IfcExportSDK.CLI.MEP.TypeObject type)
        {
            bool Result;
            NativeRecord033* instance;
            Result = false;
            instance = m_Instance;
            if (instance != null)
            {
                Result = Module1.IsElementTypeOf(*(long*)instance, (IfcExportSDK.MEP.TypeObject)type);
            }
            GC.KeepAlive(this);
            return Result;
        }
    }
}
