namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
	/// <summary>
	/// How the feature point engine finds its points in a section: by the section's edges, by colour or by luminance (the engine
	/// switches on it).
	/// </summary>
	public enum DetectionMethod
	{
		Edge,
		Color,
		Luminace
	}
}
