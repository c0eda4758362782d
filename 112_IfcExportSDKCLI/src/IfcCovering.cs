/*
 * Sets a covering's predefined type through the ProductCarrier handle; with a null m_Instance the
 * call is skipped and nothing happens.
 */
using System;

namespace IfcExportSDK.CLI
{
    public class IfcCovering : ProductCarrier
    {
        public unsafe void SetPredefinedType(IfcCoveringTypeEnum type)
        {
            NativeLayouts.NativeRecord024* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetCoveringType(*(long*)instance, (IfcExportSDK.IfcCoveringTypeEnum)type);
            }
            GC.KeepAlive(this);
        }
    }
}
