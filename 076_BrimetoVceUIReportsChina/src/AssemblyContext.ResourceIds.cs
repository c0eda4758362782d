namespace Brimeto.Vce.UI.ReportsChina;

internal sealed partial class AssemblyContext
{
	/// <summary>
	/// Keys of the strings in the hidden resource table (each key is its own name).
	/// </summary>
	internal static class ResourceIds
	{
		public const string STR_FIELD_HANDBOOK_REPORT_NAME = nameof(STR_FIELD_HANDBOOK_REPORT_NAME);
		public const string STR_FIELD_HANDBOOK_REPORT_DESCRIPTION = nameof(STR_FIELD_HANDBOOK_REPORT_DESCRIPTION);
		public const string STR_RECOMPUTE_REPORT_WARNING = nameof(STR_RECOMPUTE_REPORT_WARNING);
	}
}
