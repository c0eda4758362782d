/*
 * Sets the tripping unit's predefined type through ProductToken's record handle, keeping the
 * wrapper alive across the call and skipping it on a null pointer.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcProtectiveDeviceTrippingUnit : ProductToken
	{
		public unsafe void SetPredefinedType(IfcProtectiveDeviceTrippingUnitTypeEnum type)
		{
			NativeLayouts.LongBlock09* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcProtectiveDeviceTrippingUnit_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcProtectiveDeviceTrippingUnitTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
