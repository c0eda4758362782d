/*
 * Passes the waste terminal type, cast to the native enum, to Module1.aguj. The cast keeps the
 * integer, and the call is skipped when m_Instance is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcWasteTerminal : global::IfcExportSDK.CLI.MepWasteWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcWasteTerminalTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock23* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguj(*(long*)instance, (global::IfcExportSDK.MEP.IfcWasteTerminalTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
