/*
 * Casts the stack terminal type to the native enum, keeping its numeric value, and passes it to
 * Module1.aguk. Nothing happens without a native record.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcStackTerminal : global::IfcExportSDK.CLI.MepStackWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcStackTerminalTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock15* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguk(*(long*)instance, (global::IfcExportSDK.MEP.IfcStackTerminalTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
