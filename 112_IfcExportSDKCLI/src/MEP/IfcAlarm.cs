/*
 * Passes an alarm's predefined type to native code using ProductLink's record handle, doing
 * nothing when that record is null.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcAlarm : ProductLink
	{
		public unsafe void SetPredefinedType(IfcAlarmTypeEnum type)
		{
			NativeLayouts.NativeRecord096* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcAlarm_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcAlarmTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
