/*
 * Passes the outlet type, cast to the native enum, to Module1.agun. Nothing happens while the
 * inherited m_Instance is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcOutlet : global::IfcExportSDK.CLI.MepOutletWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcOutletTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock05* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agun(*(long*)instance, (global::IfcExportSDK.MEP.IfcOutletTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
