/*
 * Passes a filter predefined type to Module1.agux after casting it to the native enum. Nothing
 * happens while m_Instance is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcFilter : global::IfcExportSDK.CLI.MepFilterWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcFilterTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord127* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agux(*(long*)instance, (global::IfcExportSDK.MEP.IfcFilterTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
