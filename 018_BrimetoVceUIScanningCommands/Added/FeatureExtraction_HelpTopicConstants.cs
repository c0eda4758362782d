namespace Brimeto.Vce.UI.ScanningCommands
{
	// The help topic the station filtering command names.
	internal static class FeatureExtraction_HelpTopicConstants
	{
		internal const string UI = "Station_Filtering";
	}
}
