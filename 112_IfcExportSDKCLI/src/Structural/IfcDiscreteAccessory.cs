/*
 * Writes a discrete accessory's predefined type through ProductMarker's record handle. The enum is
 * converted by numeric value, and a null record makes the setter do nothing.
 */
using System;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcDiscreteAccessory : ProductMarker
    {
        public unsafe void SetPredefinedType(IfcDiscreteAccessoryTypeEnum type)
        {
            NativeLayouts.LongBlock55* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcDiscreteAccessory_PredefinedType_0(*(long*)instance, (IfcExportSDK.Structural.IfcDiscreteAccessoryTypeEnum)type);
            }
            GC.KeepAlive(this);
        }
    }
}
