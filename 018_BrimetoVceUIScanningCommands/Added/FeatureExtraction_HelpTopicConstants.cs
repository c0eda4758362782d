namespace Brimeto.Vce.UI.ScanningCommands
{
	// Added: the help topic the station filtering command names, which no file holds.
	internal static class FeatureExtraction_HelpTopicConstants
	{
		internal const string UI = "Station_Filtering";
	}
}
