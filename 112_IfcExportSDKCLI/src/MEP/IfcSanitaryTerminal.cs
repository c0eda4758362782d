/*
 * Casts the sanitary terminal type to the native enum for Module1.agum. The value keeps its
 * number, and no call is made without a record.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcSanitaryTerminal : global::IfcExportSDK.CLI.MepSanitaryWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcSanitaryTerminalTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock11* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agum(*(long*)instance, (global::IfcExportSDK.MEP.IfcSanitaryTerminalTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
