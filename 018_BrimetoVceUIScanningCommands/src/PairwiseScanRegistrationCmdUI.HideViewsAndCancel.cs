/*
 * Restores and saves the window views around a pairwise scan registration session, steered by the
 * flags lv and kg. HideViews acts only while lv is set. When kg is also set, it shows a modeless
 * notice, removes the overlay geometries kn and la, saves the current view set under the project
 * name plus ".VNC", restores the project's view set with drawing suspended and hides the browser.
 * The Cancel handler marks file close, save and save-as commands to save view windows and, for the
 * two save commands, opens an MDI update; the Error handler closes that update.
 */
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Data.Scanning;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.RawData.Registration;
using Brimeto.Sdk.Scanning;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Features;
using Brimeto.Vce.UI.GeometryRenderers;
using Brimeto.Vce.UI.GeometryRenderers.Surface;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
	{
		public void HideViews()
		{
			// Returns without touching lv or kg when the views are not held.
			if (!lv)
			{
				return;
			}
			if (kg)
			{
				using (PostWaitCursor postWaitCursor = new PostWaitCursor())
				{
					if (BrimetoOffice.TheOffice.MainWindow != null)
					{
						System.Windows.Forms.Form mainForm = BrimetoOffice.TheOffice.MainWindow.Form;
						System.Windows.Forms.Form form = VceMessageBox.ShowModeless(mainForm, StrongTypedStringTable.ScanRegistration_Restoring_Views, ((IProductInfoModel)BrimetoOffice.TheOffice.ProductInfo).ProductName, BrimetoOffice.TheOffice.ProductInfo.ProductIcon);
						// Moves the notice left and up by its own width and height.
						Point location = form.Location;
						location.X -= form.Width;
						location.Y -= form.Height;
						form.Location = location;
						mainForm.Invalidate();
						IViewManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
						if (appViewManager != null)
						{
							appViewManager.RemoveOverlayGeometry(kn);
							appViewManager.RemoveOverlayGeometry(la);
							if (lv)
							{
								appViewManager.SaveViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName + ".VNC", false, false);
							}
							// Drawing is suspended around the restore and the browser hide, and
							// resumed only after both.
							DrawingControl.SuspendDrawing((System.Windows.Forms.Form)(object)BrimetoOffice.TheOffice.MainWindow);
							appViewManager.RestoreViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName, false);
							appViewManager.SetBrowserFormVisibility(visible: false);
							DrawingControl.ResumeDrawing((System.Windows.Forms.Form)(object)BrimetoOffice.TheOffice.MainWindow);
						}
						form.Hide();
						form.Dispose();
					}
				}
				kg = true;
			}
			// Cleared on both paths, so a second call returns at once.
			lv = false;
		}

		private void PairwiseScanRegistrationCmdUI_Cancel(object sender2, UIEventArgs e2)
		{
			bool showGraphicsWindow = false;
			if (sender2 is ICommand command)
			{
				if (command is FileClose)
				{
					(sender2 as ICommandExtension).SaveViewWindows = true;
					// Closing sets kg, so a later HideViews does the full restore.
					kg = true;
				}
				else if (command is FileSave)
				{
					(sender2 as ICommandExtension).SaveViewWindows = true;
					showGraphicsWindow = true;
				}
				else if (command is FileSaveAs)
				{
					(sender2 as ICommandExtension).SaveViewWindows = true;
					showGraphicsWindow = true;
				}
			}
			if (showGraphicsWindow)
			{
				if (lv)
				{
					using (PostWaitCursor postWaitCursor = new PostWaitCursor())
					{
						// BeginUpdate is skipped if an update is already open; the Error handler's
						// EndUpdate closes it.
						if (!BrimetoOffice.TheOffice.MainWindow.AppMdiManager.IsUpdating)
						{
							BrimetoOffice.TheOffice.MainWindow.AppMdiManager.BeginUpdate();
						}
						BrimetoOffice.TheOffice.MainWindow.AppViewManager.SaveViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName + ".VNC", true, false);
					}
				}
			}
		}

		private void PairwiseScanRegistrationCmdUI_Error(object sender2, UIEventArgs e2)
		{
			if (sender2 is ICommand command)
			{
				if (command is FileSave)
				{
					(sender2 as ICommandExtension).SaveViewWindows = false;
					// A failed save or save-as only withdraws the view-window save request; any
					// other failure falls through to restore the original resource views.
					return;
				}
				if (command is FileSaveAs)
				{
					(sender2 as ICommandExtension).SaveViewWindows = false;
					return;
				}
			}
			using (PostWaitCursor postWaitCursor = new PostWaitCursor())
			{
				IViewManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
				appViewManager.SaveViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName, true, false);
				appViewManager.SetBrowserFormVisibility(visible: true);
				// The original views are loaded from the project name plus
				// "_OrigResourceView.vnc", after the current set has been saved under the plain
				// project name.
				appViewManager.RestoreViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName + "_OrigResourceView.vnc", true);
				if (BrimetoOffice.TheOffice.MainWindow.AppMdiManager.IsUpdating)
				{
					BrimetoOffice.TheOffice.MainWindow.AppMdiManager.EndUpdate();
				}
			}
		}
	}
}
