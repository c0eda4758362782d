/*
 * Casts the CLI footing type to the native enum, keeping its numeric value, and passes it to
 * Module1.aguz. Nothing happens without a native record.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.Structural;

namespace IfcExportSDK.CLI.Structural
{
public class IfcFooting : global::IfcExportSDK.CLI.StructuralFootingWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.Structural.IfcFootingTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock59* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguz(*(long*)instance, (global::IfcExportSDK.Structural.IfcFootingTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
