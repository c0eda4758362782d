/*
 * Declares a single parameterless method for marking an object's graphics dirty.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public interface ICanMarkGraphicsDirty
	{
		void MarkGraphicsDirty();
	}
}
