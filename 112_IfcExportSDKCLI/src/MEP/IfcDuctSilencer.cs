/*
 * Casts the CLI silencer type to the native enum, keeping its numeric value, and passes it to
 * Module1.aguy. No call is made without a native record.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcDuctSilencer : global::IfcExportSDK.CLI.MepSilencerWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcDuctSilencerTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord116* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguy(*(long*)instance, (global::IfcExportSDK.MEP.IfcDuctSilencerTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
