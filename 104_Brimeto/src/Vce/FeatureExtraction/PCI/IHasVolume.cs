/*
 * Exposes one read-only cut-and-fill volume value as a double.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public interface IHasVolume
	{
		double CutFillVolume { get; }
	}
}
