/*
 * Writes a boiler predefined type through the native handle held by ProductDescriptor; a null
 * pointer makes the setter a no-op.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcBoiler : ProductDescriptor
	{
		public unsafe void SetPredefinedType(IfcBoilerTypeEnum type)
		{
			NativeLayouts.NativeRecord098* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcBoiler_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcBoilerTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
