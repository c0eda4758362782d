namespace Infragistics.Win.AppStyling.RunTime
{
	/// <summary>
	/// Describes an application style sheet; the resource classes name its embedded data by alias only.
	/// </summary>
	internal class ApplicationStyleSheetInfo
	{
		internal class EmbeddedStyleSheetData
		{
		}
	}
}
