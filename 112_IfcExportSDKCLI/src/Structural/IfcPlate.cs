/*
 * Sets the plate's predefined type through Module1.agvt after an enum cast that keeps the value.
 * There is no call when no native record exists.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.Structural;

namespace IfcExportSDK.CLI.Structural
{
public class IfcPlate : global::IfcExportSDK.CLI.StructuralPlateWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.Structural.IfcPlateTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock62* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvt(*(long*)instance, (global::IfcExportSDK.Structural.IfcPlateTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
