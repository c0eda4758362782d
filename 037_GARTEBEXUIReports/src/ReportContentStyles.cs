namespace GARTEBEX.UI.Reports
{
	/// <summary>
	/// The file a report's content is written to (the reports and their type converter name it).
	/// </summary>
	public enum ReportContentStyles
	{
		Excel,
		Pdf,
		// The names the finished-surface report gives the workbook style and the PDF style.
		Style_Wa300_7 = Excel,
		Style_Wa300_14 = Pdf
	}
}
