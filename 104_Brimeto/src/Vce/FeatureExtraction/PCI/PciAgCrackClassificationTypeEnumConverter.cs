/*
 * Supplies PciEnumConverter with display names for PciAgCrackClassificationType by converting each
 * value to PciAllClassificationType and reading its localized resource string.
 */
using System;
using PciAgCrackClassificationType = Brimeto.Vce.FeatureExtraction.PCI.PciAgCrackClassificationType;
using PciAllClassificationType = Brimeto.Vce.FeatureExtraction.PCI.PciAllClassificationType;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public class PciAgCrackClassificationTypeEnumConverter : PciEnumConverter<PciAgCrackClassificationType>
	{
		public PciAgCrackClassificationTypeEnumConverter(Type type)
			: base(type)
		{
		}

		protected override string GetName(PciAgCrackClassificationType type)
		{
			// The base constructor calls this for every enum value, so one missing resource string
			// makes construction throw.
			return type.ToAllClassificationType().GetLocalizedString();
		}
	}
}
