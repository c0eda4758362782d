/*
 * Defines three states, numbered zero to two: ignore, normal and mark.
 */
namespace Brimeto.Sdk.FeatureExtraction
{
	public enum Status
	{
		Ignore = 0,
		Normal = 1,
		Mark = 2
	}
}
