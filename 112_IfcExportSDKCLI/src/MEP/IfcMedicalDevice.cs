/*
 * Casts the medical device type to the native enum, whose members must share the CLI numbering,
 * and passes it to Module1.aguo if a record exists.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcMedicalDevice : global::IfcExportSDK.CLI.MepDeviceWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcMedicalDeviceTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock03* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.aguo(*(long*)instance, (global::IfcExportSDK.MEP.IfcMedicalDeviceTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
