/*
 * Maps the PCI Unit enumeration back onto the host's linear and area unit types, as a condition's
 * distress quantity does when it converts its length. Values without a case throw
 * NotImplementedException.
 */
using System;

using VceLinearType = Brimeto.Vce.Interfaces.Units.LinearType;
using VceAreaType = Brimeto.Vce.Interfaces.Units.AreaType;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public static class UnitExtensions
	{
		/// <summary>
		/// Display maps back to only the first of the linear values that read as Display.
		/// </summary>
		public static VceLinearType ToLinearUnit(this Unit unit) => unit switch
		{
			Unit.None => VceLinearType.None,
			Unit.Meter => VceLinearType.Meter,
			Unit.Foot => VceLinearType.Foot,
			Unit.Yard => VceLinearType.Yard,
			Unit.Display => VceLinearType.Display,
			_ => throw new NotImplementedException()
		};

		public static VceAreaType ToAreaUnit(this Unit unit) => unit switch
		{
			Unit.None => VceAreaType.None,
			Unit.Meter => VceAreaType.Meter,
			Unit.Foot => VceAreaType.Foot,
			Unit.Yard => VceAreaType.Yard,
			Unit.Display => VceAreaType.Display,
			_ => throw new NotImplementedException()
		};
	}
}
