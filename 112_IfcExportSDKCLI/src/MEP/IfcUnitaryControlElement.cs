/*
 * Forwards the unitary control element's predefined type through ProductAnchor's native handle,
 * converting the enum by value and skipping null records.
 */
using System;

namespace IfcExportSDK.CLI.MEP
{
	public class IfcUnitaryControlElement : ProductAnchor
	{
		public unsafe void SetPredefinedType(IfcUnitaryControlElementTypeEnum type)
		{
			NativeLayouts.LongBlock20* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.IfcExportSDK_ExportWriteEsx_SetIfcUnitaryControlElement_PredefinedType_0(*(long*)instance, (IfcExportSDK.MEP.IfcUnitaryControlElementTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
