/*
 * Maps the host's linear unit enumeration onto the PCI Unit enumeration, throwing
 * NotImplementedException for values without a case.
 */
using System;
using VceLinearType = Brimeto.Vce.Interfaces.Units.LinearType;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	internal static class LinearTypeExtensions
	{
		public static Unit ToPciUnit(this VceLinearType type) => type switch
		{
			VceLinearType.None => Unit.None,
			_ when type >= VceLinearType.Display && type <= VceLinearType.Display + 2 => Unit.Display,
			VceLinearType.Foot => Unit.Foot,
			VceLinearType.Foot + 1 => Unit.Foot,
			VceLinearType.Meter => Unit.Meter,
			VceLinearType.Yard => Unit.Yard,
			_ => throw new NotImplementedException()
		};
	}
}
