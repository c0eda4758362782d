/*
 * Forwards the reinforcing bar's predefined type and nominal diameter to native calls and reads
 * the diameter back. Each method first checks the inherited record pointer.
 */
using System;
using IfcExportSDK;
using IfcExportSDK.Structural;

namespace IfcExportSDK.CLI.Structural
{
public class IfcReinforcingBar : global::IfcExportSDK.CLI.StructuralRebarWrapper
{
	public void SetPredefinedType(global::IfcExportSDK.CLI.Structural.IfcReinforcingBarTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock63* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agwh(*(long*)instance, (global::IfcExportSDK.Structural.IfcReinforcingBarTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetNominalDiameter(double diameter)
	{
		unsafe
		{
			global::NativeLayouts.LongBlock63* instance = this.m_Instance;
			if (instance != null)
			{
				// The diameter is passed through unchanged; no range check is made here.
				Module1.agwf(*(long*)instance, diameter);
			}
			GC.KeepAlive(this);
		}
	}

	public double GetNominalDiameter()
	{
		unsafe
		{
			double result;
			global::NativeLayouts.LongBlock63* instance = this.m_Instance;
			if (instance != null)
			{
				result = Module1.agwg(*(long*)instance);
			}
			else
			{
				// Without a record the getter returns NaN, not 0. NaN compares unequal even to
				// itself, so test the result with double.IsNaN.
				result = double.NaN;
			}
			GC.KeepAlive(this);
			return result;
		}
	}
}
}
