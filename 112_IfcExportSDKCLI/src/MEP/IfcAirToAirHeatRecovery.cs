/*
 * Forwards a heat recovery predefined type to native code through ProductRecord's pointer, casting
 * the enum by value and skipping the call when no record exists.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcAirToAirHeatRecovery : ProductRecord
	{
		public unsafe void SetPredefinedType(IfcAirToAirHeatRecoveryTypeEnum type)
		{
			NativeLayouts.NativeRecord095* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcAirToAirHeatRecovery_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcAirToAirHeatRecoveryTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
