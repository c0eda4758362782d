/*
 * Looks up the localized text for a PciSeverityLevel under the resource key "PciSeverityLevel_"
 * plus the value's name, throwing InvalidOperationException when no string exists.
 */
using System;
using PciSeverityLevel = Brimeto.Vce.FeatureExtraction.PCI.PciSeverityLevel;
using StringTable = Brimeto.Vce.FeatureExtraction.StringTable;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public static class PciSeverityLevelExtensions
	{
		public static string GetLocalizedString(this PciSeverityLevel type)
		{
			string result = StringTable.ResourceManager.GetString($"PciSeverityLevel_{type}");
			if (result == null)
				throw new InvalidOperationException($"Unknown {nameof(PciSeverityLevel)}: {type}");
			return result;
		}
	}
}
