namespace Infragistics.Win.AppStyling.RunTime
{
	/// <summary>
	/// Ids of this runtime's resource strings; the resource classes name it by alias only.
	/// </summary>
	internal enum AppStylingRunTimeStringId
	{
	}
}
