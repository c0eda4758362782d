namespace GARTEBEX.UI.Reports
{
	/// <summary>
	/// The file a report's content is written to (the reports and their type converter name it; no first-commit file holds it).
	/// </summary>
	public enum ReportContentStyles
	{
		Excel,
		Pdf
	}
}
