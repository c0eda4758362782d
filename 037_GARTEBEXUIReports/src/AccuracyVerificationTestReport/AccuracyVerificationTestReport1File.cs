namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
	/// <summary>
	/// More names the earthwork result report writes its pictures under (the report names them): each is its own name, as
	/// the report's layout looks it up.
	/// </summary>
	internal static class AccuracyVerificationTestReport1File
	{
		internal const string Tachemeter = "Tachemeter";
		internal const string EW_1 = "EW_1";
		internal const string TS1_2 = "TS1_2";
	}
}
