using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.ScanningCommands
{
	// The window's handlers of the host's UI events, which its constructor and Dispose name: while the host processes
	// data the window holds its drawing back, and draws again after it and when the project's settings change.
	public partial class ScanRegistrationWindow
	{
		private void UIEvents_BeforeDataProcessing(object sender, UIEventArgs e)
		{
			PauseGraphics(true);
		}

		private void UIEvents_AfterDataProcessing(object sender, UIEventArgs e)
		{
			PauseGraphics(false);
			(this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView)?.Refresh();
		}

		private void UIEvents_ProjectSettingsChanged(object sender, UIEventArgs e)
		{
			(this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView)?.UpdateDisplay();
		}
	}
}
