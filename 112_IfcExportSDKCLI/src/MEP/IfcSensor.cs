/*
 * Passes a sensor predefined type to native code through ProductBinding2's record; a null pointer
 * leaves it unsent.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcSensor : ProductBinding2
	{
		public unsafe void SetPredefinedType(IfcSensorTypeEnum type)
		{
			NativeLayouts.LongBlock12* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcSensor_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcSensorTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
