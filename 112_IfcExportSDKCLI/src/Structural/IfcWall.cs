/*
 * Forwards a wall's predefined type, cast by value to the native enum, to native code; nothing
 * happens while no native record is attached.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcWall : NativeWallBase
    {
        public unsafe void SetPredefinedType(IfcWallTypeEnum type)
        {
            LongBlock68* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetWallType(*(long*)instance, (IfcExportSDK.Structural.IfcWallTypeEnum) type);
            }
            GC.KeepAlive(this);
        }
    }
}
