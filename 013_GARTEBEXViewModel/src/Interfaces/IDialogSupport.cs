/*
 * Two dialog calls, each returning a bool and a selected name.
 */
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IDialogSupport
	{
		bool ShowEarthworkSettiingsDialog(out string selectedName);
		bool ShowToleranceSettiingsDialog(out string selectedName);
	}
}
