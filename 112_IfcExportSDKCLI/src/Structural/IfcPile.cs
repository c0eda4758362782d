/*
 * Passes the pile type, cast to the native enum, to Module1.agvs. The call is skipped while the
 * inherited m_Instance is null.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.Structural;

namespace IfcExportSDK.CLI.Structural
{
public class IfcPile : global::IfcExportSDK.CLI.StructuralPileWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.Structural.IfcPileTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock61* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvs(*(long*)instance, (global::IfcExportSDK.Structural.IfcPileTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}
}
