namespace GARTEBEX.UI.Commands
{
	/// <summary>
	/// How the linestring-from-point-cloud command follows the line through the cloud (its panel switches on it).
	/// </summary>
	public enum DetectionMethod
	{
		Manual,
		Linear,
		Directional,
		Vertical,
		LongSection,
		Statistic
	}
}
