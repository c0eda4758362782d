/*
 * Bundles one dialog helper, one standard-setting helper and one report helper behind a single
 * client-support object.
 */
using GARTEBEX.ViewModel.Interfaces;

namespace GARTEBEX.UI.Commands.ClientSupport;

public class GARTEBEXClientSupport : INTJVClientSupport
{
	/// <summary>
	/// Each helper is created when the object is built, so every property read returns the same
	/// instance.
	/// </summary>
	private readonly IDialogSupport _dialogSupport = new DialogSupport();
	private readonly IStandardSettingSupport _standardSettingSupport = new StandardSettingSupport();
	private readonly IReportSupport _reportSupport = new ReportSupport();

	public IDialogSupport DialogSupport => _dialogSupport;

	public IStandardSettingSupport StandardSettingSupport => _standardSettingSupport;

	public IReportSupport ReportSupport => _reportSupport;
}
