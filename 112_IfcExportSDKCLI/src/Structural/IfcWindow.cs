/*
 * Window wrapper with two setters, one for the predefined type and one for the partitioning type.
 * Each casts the managed enum by value to its native counterpart and passes it with the wrapper's
 * handle, and both do nothing without a native record.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcWindow : NativeWindowBase
    {
        public unsafe void SetPredefinedType(IfcWindowTypeEnum type)
        {
            LongBlock69* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetWindowType(*(long*)instance, (IfcExportSDK.Structural.IfcWindowTypeEnum) type);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetPartitioningType(IfcWindowTypePartitioningEnum partitioningType)
        {
            LongBlock69* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetWindowPartitioning(*(long*)instance, (IfcExportSDK.Structural.IfcWindowTypePartitioningEnum) partitioningType);
            }
            GC.KeepAlive(this);
        }
    }
}
