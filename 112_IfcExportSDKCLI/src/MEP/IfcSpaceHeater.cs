/*
 * Sets the space heater's predefined type through Module1.agul after an enum cast that keeps the
 * value. It is skipped while m_Instance is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcSpaceHeater : global::IfcExportSDK.CLI.MepHeaterWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcSpaceHeaterTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock14* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agul(*(long*)instance, (global::IfcExportSDK.MEP.IfcSpaceHeaterTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
