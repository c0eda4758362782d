namespace Brimeto.Vce.UI.ScanningCommands
{
	// The station filtering panel's constants: the options keys it keeps its interval and colour mode under, its default
	// interval, the commands its selection menu leaves out (none) and the names of its grid's columns (the StationInfo
	// properties the grid is bound to).
	internal static class Constants
	{
		internal const string OPTIONS_STATION_FILTERING_INTERVAL = "StationFiltering.Interval";
		internal const double DEFAULT_STATION_FILTERING_INTERVAL = 1.0;
		internal const string OPTIONS_POINT_CLOUD_COLOR_MODE = "StationFiltering.PointCloudColorMode";
		internal const string USER_COMMAND_TO_EXCLUDE_FROM_STATION_SELECTION = "";
		internal const string COL_TEXT_FIELD_INTERVAL = "StationName";
		internal const string COL_CHECK_BOX = "IsEnable";
	}
}
