/*
 * Shows and edits the exterior calibration of a mobile mapping run's cameras as heading, roll and
 * pitch angles. The constructor reads the camera of the first image on the first station with
 * images. It converts that calibration to display angles, fills the three angle editors and
 * remembers the values as the initial angles. Pressing Enter in an editor, Reset and OK write the
 * editor angles back to every image camera of the first station inside a transaction, then
 * recompute image projections; Cancel writes the remembered initial angles back. A handler on the
 * view's change event reloads the editors from the camera when they no longer match it, and
 * Dispose removes that handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands
{
	/// <summary>
	/// Command panel for a ManualCameraCalibrationMx7Cmd; Command is cast to that type in the
	/// constructor, the view handler and Dispose, so another command type throws an
	/// InvalidCastException.
	/// </summary>
	public class ManualCameraCalibrationMx7CmdUI : CommandUI
	{
		Panel m_Panel;
		Label m_HeadingEstimated;
		TextBox m_StationText;
		/// <summary>
		/// Angles shown when the panel opened, in the editors' convention; OnCancel converts them
		/// back and applies them, and OnClickOk overwrites them after applying an edit.
		/// </summary>
		double m_initialHeading;
		double m_initialPitch;
		double m_initialRoll;
		/// <summary>
		/// Angles last passed to UpdateCalibration.
		/// </summary>
		double m_currentHeading;
		double m_currentPitch;
		double m_currentRoll;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraButton btnReset;
		private Brimeto.Vce.UI.Controls.AngularEdit aeHeading;
		private Brimeto.Vce.UI.Controls.AngularEdit aeRoll;
		private Brimeto.Vce.UI.Controls.AngularEdit aePitch;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private Brimeto.Vce.UI.Controls.StatusProvider m_statusProvider;

		public ManualCameraCalibrationMx7CmdUI(Brimeto.Vce.UI.Interfaces.ICommand cmd)
			: base(cmd)
		{
			InitializeComponent();

			// The run is the one named by the command's CurrentRun, resolved through the project's
			// concordance.
			Data.MobileMapping.MobileMappingRun run = GetMobileMappingRun();
			m_StationText.Text = run.Name;

			// Only the first image of the first station supplies the angles; without such a camera
			// the editors keep their defaults and the initial angles stay 0.
			ICamera camera = GetCamera(run);
			if (camera != null)
			{
				CalcHelper.Euler cyrarexAngle;
				BiVector3D biVector;
				Vector3D offset;
				double heading, pitch, roll;

				// Index 0 selects the first camera's calibration; UpdateCalibration runs the
				// reverse conversion for each camera index.
				CalcHelper.VirtualToLadybugExternalCalib(0, camera.BiVectorAngle,
					camera.VectorOffset, out biVector, out offset);

				CalcHelper.BiVector3DToEuler(biVector, out heading, out pitch, out roll);

				// This switch to the editors' angle convention is used here for display, and
				// ChangeIsValid uses it again to map edited values back.
				cyrarexAngle = CalcHelper.CameraDeviceWrtStation_SwitchTridentAndCYRAREXAngles(
					new CalcHelper.Euler { H = heading, P = pitch, R = roll });

				aeHeading.SetAngle(cyrarexAngle.H, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
				aeRoll.SetAngle(cyrarexAngle.R, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
				aePitch.SetAngle(cyrarexAngle.P, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

				//Store the initial euler angles as the dispay units may change
				m_initialHeading = m_currentHeading = cyrarexAngle.H;
				m_initialRoll = m_currentRoll = cyrarexAngle.R;
				m_initialPitch = m_currentPitch = cyrarexAngle.P;
			}

			((ManualCameraCalibrationMx7Cmd)Command).CurrentView.m_View.WindowViewChanged += m_ViewChanged;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mx7Commands.ManualCameraCalibrationMx7CmdUI));
			this.m_Panel = new System.Windows.Forms.Panel();
			this.btnReset = new Infragistics.Win.Misc.UltraButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.aePitch = new Brimeto.Vce.UI.Controls.AngularEdit();
			this.m_statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.aeRoll = new Brimeto.Vce.UI.Controls.AngularEdit();
			this.aeHeading = new Brimeto.Vce.UI.Controls.AngularEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_StationText = new System.Windows.Forms.TextBox();
			this.m_HeadingEstimated = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.m_Panel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.OnClickOk);
			// 
			// m_Panel
			// 
			this.m_Panel.Controls.Add(this.btnReset);
			this.m_Panel.Controls.Add(this.groupBox1);
			this.m_Panel.Controls.Add(this.m_StationText);
			this.m_Panel.Controls.Add(this.m_HeadingEstimated);
			resources.ApplyResources(this.m_Panel, "m_Panel");
			this.m_Panel.Name = "m_Panel";
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.Click += new System.EventHandler(this.OnResetClick);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox1.Controls.Add(this.aePitch);
			this.groupBox1.Controls.Add(this.aeRoll);
			this.groupBox1.Controls.Add(this.aeHeading);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// aePitch
			// 
			resources.ApplyResources(this.aePitch, "aePitch");
			this.aePitch.AutoTabInGrid = false;
			this.aePitch.BackColor = System.Drawing.Color.Transparent;
			this.aePitch.ClientAreaText = "";
			this.aePitch.Name = "aePitch";
			this.aePitch.StatusProvider = this.m_statusProvider;
			this.aePitch.TabsNeeded = 0;
			this.aePitch.UseVisualSnaps = false;
			this.aePitch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnAeKeyUp);
			// 
			// aeRoll
			// 
			resources.ApplyResources(this.aeRoll, "aeRoll");
			this.aeRoll.AutoTabInGrid = false;
			this.aeRoll.BackColor = System.Drawing.Color.Transparent;
			this.aeRoll.ClientAreaText = "";
			this.aeRoll.Name = "aeRoll";
			this.aeRoll.StatusProvider = this.m_statusProvider;
			this.aeRoll.TabsNeeded = 0;
			this.aeRoll.UseVisualSnaps = false;
			this.aeRoll.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnAeKeyUp);
			// 
			// aeHeading
			// 
			resources.ApplyResources(this.aeHeading, "aeHeading");
			this.aeHeading.AutoTabInGrid = false;
			this.aeHeading.BackColor = System.Drawing.Color.Transparent;
			this.aeHeading.ClientAreaText = "";
			this.aeHeading.Name = "aeHeading";
			this.aeHeading.StatusProvider = this.m_statusProvider;
			this.aeHeading.TabsNeeded = 0;
			this.aeHeading.UseVisualSnaps = false;
			this.aeHeading.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnAeKeyUp);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// m_StationText
			// 
			resources.ApplyResources(this.m_StationText, "m_StationText");
			this.m_StationText.Name = "m_StationText";
			// 
			// m_HeadingEstimated
			// 
			resources.ApplyResources(this.m_HeadingEstimated, "m_HeadingEstimated");
			this.m_HeadingEstimated.Name = "m_HeadingEstimated";
			// 
			// ManualCameraCalibrationMx7CmdUI
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_Panel);
			this.Name = "ManualCameraCalibrationMx7CmdUI";
			this.Controls.SetChildIndex(this.m_Panel, 0);
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.ButtonPanel.ResumeLayout(false);
			this.m_Panel.ResumeLayout(false);
			this.m_Panel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Returns null when the run, its station list, the first station's image list or a
		/// referenced first image is missing.
		/// </summary>
		private ICamera GetCamera(Data.MobileMapping.MobileMappingRun mmRun)
		{
			var imageStation = (mmRun != null) && mmRun.StationsWithImages != null
				? mmRun.StationsWithImages[0]
				: null;

			var referencedImage = imageStation != null && imageStation.Images != null
				? imageStation.Images[0] as Data.RawData.RDReferencedImage
				: null;

			return referencedImage == null ? null : referencedImage.Camera;
		}

		private void OnAeKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Enter applies the edit, so typing alone never rewrites the calibration.
			if (e.KeyCode == Keys.Enter && ChangeIsValid(out double newH, out double newR, out double newP))
			{
				UpdateCalibration(GetMobileMappingRun(), newH, newR, newP);
			}
		}

		/// <summary>
		/// Expects angles in calibration convention, as ChangeIsValid returns them. Does nothing
		/// for a null run, and throws InvalidOperationException when the first station has no image
		/// list or holds an image that is not an RDReferencedImage.
		/// </summary>
		private void UpdateCalibration(Data.MobileMapping.MobileMappingRun mmRun, double heading, double roll, double pitch)
		{
			if (mmRun == null)
				return;

			var transactor = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
			// The begin and end marks bracket the change as one command step in the transaction
			// manager.
			transactor.AddBeginMark(CommandGranularity.CmdSeq, Command.Caption);
			using (var tmc = new TransactMethodCall(transactor))
			{
				// One bivector is built from the angles, then converted separately for each
				// camera.
				var biVector = CalcHelper.EulerToBiVector3D(heading, pitch, roll);

				var firstImageStation = mmRun.StationsWithImages.Count > 0 ?
					mmRun.StationsWithImages.First() : null;
				if (firstImageStation?.Images == null)
					throw new InvalidOperationException(StringTable.CameraControlDataNotFound);
				var i = 0;
				foreach (var image in firstImageStation.Images)
				{
					var referencedImage = image as Data.RawData.RDReferencedImage;
					if (referencedImage == null)
						throw new InvalidOperationException(StringTable.Im720ControlDiskDataMissing);

					// The image's position in the first station's list serves as the camera index,
					// so the conversion depends on image order.
					var cameraIndex = i++;

					CalcHelper.LadybugToVirtualExternalCalib(cameraIndex, biVector,
						referencedImage.Camera.VectorOffset, out var newBiVector, out var newVector);

					// Photo cameras have UndoImageProjections cleared while the calibration is
					// being edited; OnClickOk sets it back to true.
					if (referencedImage.Camera is Data.RawData.RDPhotoCamera)
						(referencedImage.Camera as Data.RawData.RDPhotoCamera).UndoImageProjections = false;

					referencedImage.Camera.SetExteriorCalibration(newBiVector, newVector);
				}
				// All stations of the run are recomputed, not only the first one whose cameras
				// were changed.
				foreach (var nextStation in mmRun.StationsWithImages)
					nextStation.ComputeImageProjections();

				m_currentHeading = heading;
				m_currentRoll = roll;
				m_currentPitch = pitch;

				// Commit is reached only if no exception was thrown above.
				tmc.Commit();
			}
			transactor.AddEndMark(CommandGranularity.CmdSeq);
		}

		/// <summary>
		/// Reads the three editors, converts them from display convention to calibration angles,
		/// and returns false if any result is NaN, leaving NaN in the out values. On success it
		/// clears the status errors of all three editors.
		/// </summary>
		private bool ChangeIsValid(out double aeHeading, out double aeRoll, out double aePitch)
		{
			aeHeading = this.aeHeading.Angle;
			aeRoll = this.aeRoll.Angle;
			aePitch = this.aePitch.Angle;
			var cyrarexAngle = CalcHelper.CameraDeviceWrtStation_SwitchTridentAndCYRAREXAngles(
				new CalcHelper.Euler { H = aeHeading, P = aePitch, R = aeRoll });
			aeRoll = cyrarexAngle.R;
			aePitch = cyrarexAngle.P;
			aeHeading = cyrarexAngle.H;

			if (double.IsNaN(aeHeading) || double.IsNaN(aeRoll) || double.IsNaN(aePitch))
				return false;

			this.m_statusProvider.SetError(this.aeHeading, string.Empty);
			this.m_statusProvider.SetError(this.aeRoll, string.Empty);
			this.m_statusProvider.SetError(this.aePitch, string.Empty);

			return true;
		}

		/// <summary>
		/// Returns the run only when the looked-up snap-in's type is exactly MobileMappingRun; a
		/// subclass or a failed lookup gives null, because GetType() is compared instead of using
		/// is.
		/// </summary>
		private Data.MobileMapping.MobileMappingRun GetMobileMappingRun()
		{
			Data.MobileMapping.MobileMappingRun mmRun = null;
			ManualCameraCalibrationMx7Cmd cmd = (ManualCameraCalibrationMx7Cmd)Command;

			if (cmd != null)
			{
				ISnapIn snp = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(cmd.CurrentRun);
				if (snp?.GetType() == typeof(Data.MobileMapping.MobileMappingRun))
				{
					mmRun = (Data.MobileMapping.MobileMappingRun)snp;
				}
			}
			return mmRun;
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			// The initial angles are stored in display convention, so they are converted back
			// before being applied.
			var resetEuler = CalcHelper.CameraDeviceWrtStation_SwitchTridentAndCYRAREXAngles(new CalcHelper.Euler
			{
				H = m_initialHeading,
				P = m_initialPitch,
				R = m_initialRoll
			});

			UpdateCalibration(GetMobileMappingRun(), resetEuler.H, resetEuler.R, resetEuler.P);
			CloseCommand();
		}

		private void OnClickOk(object sender, System.EventArgs e)
		{
			// Without a project nothing happens and the panel stays open.
			if (BrimetoOffice.TheOffice.CurrentProject == null)
				return;
			var currentRun = GetMobileMappingRun();

			// IsInitialCalibration is true when the editors differ from the camera, so a pending
			// edit is applied before closing.
			if (IsInitialCalibration(currentRun))
			{
				if (ChangeIsValid(out var heading, out var roll, out var pitch))
				{
					UpdateCalibration(currentRun, heading, roll, pitch);
					// save new calibration as the "initial" calibration
					m_initialRoll = roll;
					m_initialHeading = heading;
					m_initialPitch = pitch;
				}
			}

			// Projections are recomputed for every run in the container that belongs to the
			// current run's mission, not only the edited run.
			foreach (var mmRun in MobileMappingContainer.GetUniqueInstance(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject)
				.OfType<Data.MobileMapping.MobileMappingRun>()
				.Where(r => r.Mission == currentRun.Mission))
			{
				foreach (var station in mmRun.StationsWithImages)
					station.ComputeImageProjections();
			}

			var imageStation = currentRun.StationsWithImages.Count > 0
				? currentRun.StationsWithImages.First()
				: null;

			if (imageStation != null)
			{
				// Sets the flag that UpdateCalibration cleared back to true for the first
				// station's photo cameras.
				foreach (var image in imageStation.Images)
				{
					if (image is Data.RawData.RDReferencedImage referencedImage)
					{
						if (referencedImage.Camera is Data.RawData.RDPhotoCamera photoCamera)
							photoCamera.UndoImageProjections = true;
					}
				}
			}

			CloseCommand();

		}

		/// <summary>
		/// Applies the editor values, just as pressing Enter does.
		/// </summary>
		private void OnResetClick(object sender, System.EventArgs e)
		{
			var changeIsValid = ChangeIsValid(out var heading, out var roll, out var pitch);
			if (changeIsValid)
			{
				UpdateCalibration(GetMobileMappingRun(), heading, roll, pitch);
			}
		}

		/// <summary>
		/// Runs on every view change; when the editors no longer match the camera, it reloads them
		/// from the camera's calibration and drops any edit that was not applied.
		/// </summary>
		private void m_ViewChanged(object sender, System.EventArgs e)
		{
			var currentRun = GetMobileMappingRun();

			if (currentRun == null || currentRun.StationsWithImages.Count == 0)
				return;

			var isInitialCalibration = IsInitialCalibration(currentRun);
			if (!isInitialCalibration)
				return;

			CalcHelper.Euler eHelper;

			GetOriginalCalibration(currentRun, out var heading, out var pitch, out var roll);

			eHelper = CalcHelper.CameraDeviceWrtStation_SwitchTridentAndCYRAREXAngles(
				new CalcHelper.Euler { H = heading, P = pitch, R = roll });

			heading = eHelper.H;
			pitch = eHelper.P;
			roll = eHelper.R;

			aeHeading.SetAngle(heading, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			aeRoll.SetAngle(roll, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			aePitch.SetAngle(pitch, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

			// The camera frustums are no longer valid after changing the calibration so recompute them.
			foreach (var nextStation in currentRun.StationsWithImages)
				nextStation.ComputeImageProjections();

		}

		/// <summary>
		/// Returns true when the camera's calibration differs from the editor angles, and false
		/// when they match or when there is no camera.
		/// </summary>
		private bool IsInitialCalibration(Data.MobileMapping.MobileMappingRun mmRun)
		{
			var camera = GetCamera(mmRun);
			if (camera == null)
				return false;

			CalcHelper.VirtualToLadybugExternalCalib(
				0, camera.BiVectorAngle, camera.VectorOffset, out var biVector, out _);

			// This also clears the editors' status errors. If any editor value is NaN, every
			// comparison below is false, so the method reports a match.
			ChangeIsValid(out var heading, out var roll, out var pitch);
			// The threshold is π/10000, about 0.000314: a component difference of 0.0002 counts as
			// equal and 0.0005 as different.
			var testBiVec = CalcHelper.EulerToBiVector3D(heading, pitch, roll);

			// There is (sadly) some displacement between what the user enters and
			// the final computed calibration.  Therefore, we have to check against
			// thresholds rather than for exact equality.
			return (Math.Abs(biVector.f - testBiVec.f) > Math.PI / 10000.0)
				|| (Math.Abs(biVector.g - testBiVec.g) > Math.PI / 10000.0)
				|| (Math.Abs(biVector.h - testBiVec.h) > Math.PI / 10000.0);
		}

		/// <summary>
		/// Gives the first camera's angles in calibration convention, without the display switch,
		/// or all zeros when there is no camera.
		/// </summary>
		private void GetOriginalCalibration(Data.MobileMapping.MobileMappingRun mmRun, out double heading, out double pitch, out double roll)
		{
			heading = roll = pitch = 0.0;

			var camera = GetCamera(mmRun);
			if (camera == null)
				return;

			CalcHelper.VirtualToLadybugExternalCalib(
				0, camera.BiVectorAngle, camera.VectorOffset, out var biVector, out _);

			CalcHelper.BiVector3DToEuler(biVector, out heading, out pitch, out roll);
		}

		/// <summary>
		/// Unsubscribing stops the view from calling m_ViewChanged on a disposed panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			((ManualCameraCalibrationMx7Cmd)Command).CurrentView.m_View.WindowViewChanged -= m_ViewChanged;
			base.Dispose(disposing);
		}
	}
}
