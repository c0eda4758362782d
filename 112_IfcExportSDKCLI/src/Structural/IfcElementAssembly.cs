/*
 * Sets an element assembly's assembly place and predefined type through ProductAssembly's native
 * handle, each setter skipping the call when no record exists.
 */
using System;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcElementAssembly : ProductAssembly
    {
        public unsafe void SetAssemblyPlace(IfcAssemblyPlaceEnum assemblyPlace)
        {
            NativeLayouts.LongBlock57* instance = this.m_Instance;
            if (instance != null)
            {
                // Cast by numeric value into the native enum, so both enums must keep matching
                // member values.
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_AssemblyPlace_0(*(long*)instance, (IfcExportSDK.Structural.IfcAssemblyPlaceEnum)assemblyPlace);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetPredefinedType(IfcElementAssemblyTypeEnum type)
        {
            NativeLayouts.LongBlock57* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_PredefinedType_0(*(long*)instance, (IfcExportSDK.Structural.IfcElementAssemblyTypeEnum)type);
            }
            // Keeps the wrapper alive until the native setter returns.
            GC.KeepAlive(this);
        }
    }
}
