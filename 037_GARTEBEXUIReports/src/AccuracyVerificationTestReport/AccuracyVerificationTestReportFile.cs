namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
	/// <summary>
	/// The verification device's picture name in the earthwork result report (the report names it): its own name, as the
	/// report's layout looks it up.
	/// </summary>
	internal static class AccuracyVerificationTestReportFile
	{
		internal const string VerificationDevice = "VerificationDevice";
	}
}
