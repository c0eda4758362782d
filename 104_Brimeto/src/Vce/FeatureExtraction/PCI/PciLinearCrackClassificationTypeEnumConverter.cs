/*
 * Gives PciEnumConverter the localized names of PciLinearCrackClassificationType values by mapping
 * each one to PciAllClassificationType and reading its resource string.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public class PciLinearCrackClassificationTypeEnumConverter : PciEnumConverter<PciLinearCrackClassificationType>
	{
		public PciLinearCrackClassificationTypeEnumConverter(Type type)
			: base(type)
		{
		}

		protected override string GetName(PciLinearCrackClassificationType type)
		{
			return type.ToAllClassificationType().GetLocalizedString();
		}
	}
}
