/*
 * Maps the host's area unit enumeration one to one onto the PCI Unit enumeration, throwing
 * NotImplementedException for any value without a case.
 */
using System;
using VceAreaType = Brimeto.Vce.Interfaces.Units.AreaType;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	internal static class AreaTypeExtensions
	{
		public static Unit ToPciUnit(this VceAreaType type) => type switch
		{
			VceAreaType.None => Unit.None,
			VceAreaType.Display => Unit.Display,
			VceAreaType.Foot => Unit.Foot,
			VceAreaType.Meter => Unit.Meter,
			VceAreaType.Yard => Unit.Yard,
			_ => throw new NotImplementedException()
		};
	}
}
