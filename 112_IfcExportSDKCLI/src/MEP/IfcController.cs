/*
 * Sets the controller predefined type over ProductCursor's native handle; the enum crosses by
 * numeric value and null records skip the call.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcController : ProductCursor
	{
		public unsafe void SetPredefinedType(IfcControllerTypeEnum type)
		{
			NativeLayouts.NativeRecord109* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcController_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcControllerTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
