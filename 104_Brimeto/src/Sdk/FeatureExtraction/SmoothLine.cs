/*
 * Lists three line modes, numbered zero to two: original, best-fit line and smooth curve.
 */
namespace Brimeto.Sdk.FeatureExtraction
{
	public enum SmoothLine
	{
		Original = 0,
		BestFitLine = 1,
		SmoothCurve = 2
	}
}
