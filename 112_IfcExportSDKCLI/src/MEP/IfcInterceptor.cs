/*
 * Casts the CLI interceptor type to the native enum, keeping its numeric value, for Module1.aguw.
 * The call is skipped when no native record is held.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcInterceptor : global::IfcExportSDK.CLI.MepInterceptorWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcInterceptorTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord133* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguw(*(long*)instance, (global::IfcExportSDK.MEP.IfcInterceptorTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
