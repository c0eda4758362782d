/*
 * Sends a burner predefined type to native code through ProductCollector's record, and does
 * nothing if that pointer is null.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcBurner : ProductCollector
	{
		public unsafe void SetPredefinedType(IfcBurnerTypeEnum type)
		{
			NativeLayouts.NativeRecord099* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcBurner_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcBurnerTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
