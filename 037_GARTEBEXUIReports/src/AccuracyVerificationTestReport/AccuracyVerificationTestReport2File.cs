namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
	/// <summary>
	/// The names the earthwork result report writes its fields and pictures under in the report's data (the report names them):
	/// each is its own name, as the report's layout looks it up.
	/// </summary>
	internal static class AccuracyVerificationTestReport2File
	{
		internal const string EW_2 = "EW_2";
		internal const string EW_3 = "EW_3";
		internal const string TS1_1 = "TS1_1";
		internal const string Field_1 = "Field_1";
		internal const string Field_2 = "Field_2";
		internal const string Field_3 = "Field_3";
		internal const string Field_4 = "Field_4";
		internal const string Field_5 = "Field_5";
		internal const string Field_7 = "Field_7";
		internal const string Field_8 = "Field_8";
		internal const string Field_10 = "Field_10";
		internal const string Field_11 = "Field_11";
	}
}
