/*
 * Sets a shading device's predefined type by casting the managed enum by value to the native one;
 * does nothing without a native object.
 */
using System;
using NativeLayouts;

namespace IfcExportSDK.CLI
{
    public class IfcShadingDevice : NativeShadingDeviceBase
    {
        public unsafe void SetPredefinedType(IfcShadingDeviceTypeEnum type)
        {
            NativeRecord079* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetShadingDeviceType(*(long*)instance, (IfcExportSDK.IfcShadingDeviceTypeEnum) type);
            }
            GC.KeepAlive(this);
        }
    }
}
