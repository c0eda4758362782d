namespace Infragistics.Win.AppStyling.RunTime
{
	/// <summary>
	/// Cache of the app-styling settings of this runtime; the resource classes name it by alias only.
	/// </summary>
	internal class AppStylingSettingsCache
	{
	}
}
