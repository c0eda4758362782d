/*
 * Sets the light fixture's predefined type by casting it to the native enum for Module1.agup. It
 * does nothing while the inherited pointer is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.MEP;

namespace IfcExportSDK.CLI.MEP
{
public class IfcLightFixture : global::IfcExportSDK.CLI.MepFixtureWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.MEP.IfcLightFixtureTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock02* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agup(*(long*)instance, (global::IfcExportSDK.MEP.IfcLightFixtureTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
