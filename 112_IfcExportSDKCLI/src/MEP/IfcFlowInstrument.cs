/*
 * Forwards a flow instrument's predefined type through ProductPointer's record handle; when no
 * record is set the method returns without any native call.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcFlowInstrument : ProductPointer
	{
		public unsafe void SetPredefinedType(IfcFlowInstrumentTypeEnum type)
		{
			NativeLayouts.NativeRecord129* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcFlowInstrument_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcFlowInstrumentTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
