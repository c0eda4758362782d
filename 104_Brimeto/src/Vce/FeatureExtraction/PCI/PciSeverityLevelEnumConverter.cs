/*
 * Gives PciEnumConverter each PciSeverityLevel's localized resource string as its display and
 * parse name.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public class PciSeverityLevelEnumConverter : PciEnumConverter<PciSeverityLevel>
	{
		public PciSeverityLevelEnumConverter(Type type)
			: base(type)
		{
		}

		protected override string GetName(PciSeverityLevel level) => level.GetLocalizedString();
	}
}
