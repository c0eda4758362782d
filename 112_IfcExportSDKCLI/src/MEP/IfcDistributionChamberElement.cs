/*
 * Writes the chamber element's predefined type through ProductEnvelope's native record, with the
 * enum converted by numeric value and the call skipped when the record pointer is null.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcDistributionChamberElement : ProductEnvelope
	{
		public unsafe void SetPredefinedType(IfcDistributionChamberElementTypeEnum type)
		{
			NativeLayouts.NativeRecord113* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcDistributionChamberElement_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcDistributionChamberElementTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
