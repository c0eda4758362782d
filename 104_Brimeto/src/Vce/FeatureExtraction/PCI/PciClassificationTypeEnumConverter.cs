/*
 * Gives PciEnumConverter the localized names of PciClassificationType values through their
 * PciAllClassificationType equivalents.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public class PciClassificationTypeEnumConverter : PciEnumConverter<PciClassificationType>
	{
		public PciClassificationTypeEnumConverter(Type type)
			: base(type)
		{
		}

		protected override string GetName(PciClassificationType type)
		{
			return type.ToAllClassificationType().GetLocalizedString();
		}
	}
}
