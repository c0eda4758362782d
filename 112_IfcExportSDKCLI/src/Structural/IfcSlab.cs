/*
 * Sets a slab's predefined type in native code, casting the managed enum by value to the native
 * one; nothing happens without a native record.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcSlab : NativeSlabBase
    {
        public unsafe void SetPredefinedType(IfcSlabTypeEnum type)
        {
            LongBlock65* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetSlabType(*(long*)instance, (IfcExportSDK.Structural.IfcSlabTypeEnum) type);
            }
            GC.KeepAlive(this);
        }
    }
}
