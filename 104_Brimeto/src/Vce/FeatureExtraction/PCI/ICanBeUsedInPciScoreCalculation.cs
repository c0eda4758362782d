/*
 * Describes an item used in PCI scoring: whether it is valid, its classification and severity, and
 * its distress quantity in a requested unit.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public interface ICanBeUsedInPciScoreCalculation
	{
		bool IsValid { get; }
		Unit DistressDisplayUnit { get; }

		double GetDistressQuantity(Unit unit);

		PciAllClassificationType AllClassificationType { get; }
		PciSeverityLevel SeverityLevel { get; }
	}
}
