/*
 * Builds the panel for manual camera calibration: a calibration editor, an info label naming the
 * camera, and a GoToPosition view stacked in one table layout. The constructor reads
 * SelectedCamera from the owning ManualCameraCalibrationMxdbCmd. It wires that camera into a
 * DeviceCalibrationController for the editor and into the position view. On load the panel
 * subscribes to the command host's TopCommandChanged event, so that GoToPosition tracks the mouse
 * only while this command is on top. Dispose removes that subscription. Both Ok and Cancel simply
 * close the command.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.CameraCalibration;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.UI.UserControls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ComputationEngine.DataLists;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	public class ManualCameraCalibrationMxdbCmdUI : CommandUI
	{
		private Panel pnlMain;
		private TableLayoutPanel TLayoutMain;
		private Panel pnlInfo;
		private Label lblInfo;
		private GoToPosition goToPosition;
		private CalibrationEditor calibrationEditor;

		public ManualCameraCalibrationMxdbCmdUI(Brimeto.Vce.UI.Interfaces.ICommand cmd)
			:base(cmd)
		{
			InitializeComponents();

            // The command must be a ManualCameraCalibrationMxdbCmd with SelectedCamera set.
            // Neither the cast nor the Name read below has a fallback.
            MobileMappingCaptureDevice _selectedCamera = ((ManualCameraCalibrationMxdbCmd)cmd).SelectedCamera;

            calibrationEditor.SetController(new DeviceCalibrationController(_selectedCamera));
            goToPosition.Camera = _selectedCamera;
            lblInfo.Text = _selectedCamera.Name;
        }

		private void InitializeComponents()
		{
			// Layout, text and placement for every control come from this type's resource file
			// through ApplyResources.
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualCameraCalibrationMxdbCmdUI));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.TLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.calibrationEditor = new Brimeto.Vce.UI.MobileMappingCommands.UserControls.CalibrationEditor();
			goToPosition = new GoToPosition();
			
			// Layout is suspended on each container before its children and properties change, so
			// the layout runs once at the end instead of after every step.
			this.ButtonPanel.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.TLayoutMain.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			
			this.SuspendLayout();
			
			// ButtonPanel
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			// Cancel
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.OnCancel);
			// Ok
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.OnOk);
			// pnlMain
			this.pnlMain.Controls.Add(this.TLayoutMain);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// TLayoutMain
			resources.ApplyResources(this.TLayoutMain, "TLayoutMain");
			// All three controls share table column 1: the editor goes in row 0, the camera name
			// in row 1 and the position view in row 2.
			this.TLayoutMain.Controls.Add(this.pnlInfo, 1, 1);
			this.TLayoutMain.Controls.Add(this.calibrationEditor, 1, 0);
			this.TLayoutMain.Controls.Add(goToPosition, 1, 2);
			this.TLayoutMain.Name = "TLayoutMain";
			// pnlInfo
			this.pnlInfo.Controls.Add(this.lblInfo);
			resources.ApplyResources(this.pnlInfo, "pnlInfo");
			this.pnlInfo.Name = "pnlInfo";
			// lblInfo
			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.Name = "lblInfo";
			// CalibrationEditor
			resources.ApplyResources(this.calibrationEditor, "calibrationEditor");
			this.calibrationEditor.Name = "calibrationEditor";
			// goToPosition
			goToPosition.Camera = null;
			resources.ApplyResources(goToPosition, "goToPosition");
			goToPosition.ForceFullView = true;
			goToPosition.Name = "goToPosition";
			goToPosition.ShowAllTrajectories = true;
			
			// This
			resources.ApplyResources(this, "$this");
			
			this.Controls.Add(this.pnlMain);
			this.Name = "ManualCameraCalibrationMxdbCmdUI";
			this.Load += new System.EventHandler(this.OnLoad);
			
			// Inverted Controls
			//main panel before buttons panel
			this.Controls.SetChildIndex(this.pnlMain, 1);
			
			//buttons panel after main panel
			this.Controls.SetChildIndex(ButtonPanel, 1);
			
			// Layout resumes in the order it was suspended, with false so that nothing lays out
			// yet. The pnlInfo layout is then forced explicitly.
			this.ButtonPanel.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.TLayoutMain.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			
			this.ResumeLayout(false);
		}

        private void OnLoad(object sender, EventArgs e)
        {
            // listen for changes in front tab
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += fronttabmanageruserclicked;
        }

        /// <summary>
        /// Start mouse tracking when in foreground
        /// </summary>
        private void fronttabmanageruserclicked()
        {
			// Mouse tracking is switched on when this command becomes the top command and off when
			// another command takes the front, so only the visible panel reacts to the mouse.
			bool manualCameraFocus = BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command);
			goToPosition.EnableMouseTracking(manualCameraFocus);
        }

		private void OnCancel(object sender, EventArgs e)
		{
			CloseCommand();
		}

		private void OnOk(object sender, EventArgs e)
		{
			CloseCommand();
		}

	    protected override void Dispose(bool disposing)
	    {
	        // The handler is removed before base disposal, so the command host holds no reference
	        // to this panel once it is disposed.
	        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= fronttabmanageruserclicked;
	        base.Dispose(disposing);
	    }
	}
}
