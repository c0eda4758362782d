/*
 * Sets an actuator's predefined type via the handle in ProductSlot's record; nothing is sent when
 * that pointer is null.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcActuator : ProductSlot
	{
		public unsafe void SetPredefinedType(IfcActuatorTypeEnum type)
		{
			NativeLayouts.NativeRecord092* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcActuator_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcActuatorTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
