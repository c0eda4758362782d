/*
 * Groups the dialog, standard setting and report services as read-only properties.
 */
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface INTJVClientSupport
	{
		IDialogSupport DialogSupport { get; }
		IStandardSettingSupport StandardSettingSupport { get; }
		IReportSupport ReportSupport { get; }
	}
}
