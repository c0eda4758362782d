/*
 * Converts a linear crack classification by reading its numeric value as a
 * PciAllClassificationType.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public static class PciLinearCrackClassificationTypeExtensions
	{
		public static PciAllClassificationType ToAllClassificationType(this PciLinearCrackClassificationType type)
			=> (PciAllClassificationType)type;
	}
}
