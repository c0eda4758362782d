/*
 * Looks up the localized display text for a PciAllClassificationType in the StringTable resources,
 * keyed by the enum value's name.
 */
using System;
using PciAllClassificationType = Brimeto.Vce.FeatureExtraction.PCI.PciAllClassificationType;
using StringTable = Brimeto.Vce.FeatureExtraction.StringTable;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public static class PciAllClassificationTypeExtensions
	{
		public static string GetLocalizedString(this PciAllClassificationType type)
		{
			// A value named X reads key "PciAllClassificationType_X"; an unnamed numeric value
			// puts its number in the key.
			string result = StringTable.ResourceManager.GetString($"PciAllClassificationType_{type}");
			// A missing resource throws instead of returning null.
			if (result == null)
				throw new InvalidOperationException($"Unknown ${nameof(PciAllClassificationType)}: {type}");
			return result;
		}
	}
}
