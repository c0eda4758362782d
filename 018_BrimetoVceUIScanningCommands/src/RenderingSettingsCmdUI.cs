/*
 * Provides a command panel that edits scan rendering settings (brightness, contrast, blending) and
 * the color-by-elevation base and period, writing each change straight into InputSettings and
 * saving it through OptionsManager. Each rendering setting has a track bar and a numeric edit kept
 * in step. Track bar ValueChanged handlers copy the bar value into the edit, and edit Leave
 * handlers clamp the typed value to 0..200 and push it back into the bar. Values captured when the
 * instance is created are restored into InputSettings on Cancel, while OK only closes. The
 * constructor subscribes to MDI activation and entity-added events, Dispose unsubscribes them, and
 * the constructor and both event handlers pass OnHasSdesChanged whether the active view has SDEs.
 */
using System.Windows.Forms;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Sdk.Interfaces.Scanning;
using System;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Features;
using Brimeto.Sdk.Geometry.Conversions;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class RenderingSettingsCmdUI : CommandUI
	{
		/// <summary>
		/// Field initializers run before the constructor body, so these hold the settings as they
		/// were when the panel was created; OnCancel writes them back.
		/// </summary>
		private double blendingOnCancel = InputSettings.SdeBlendingValue;
		private double contrastOnCancel = InputSettings.SdeContrastValue;
		private double brightnessOnCancel = InputSettings.SdeBrightnessValue;
		private double oldPeriod = InputSettings.SdePeriodForColorByElevation;
		private double oldInitialElevation = InputSettings.SdeInitialElevationForColorByElevation;

		/// <summary>
		/// Controls are filled only outside design mode, with the office initialized, a project
		/// open and an IHoopsView active. The event subscriptions also need the first three
		/// conditions but not the view.
		/// </summary>
		public RenderingSettingsCmdUI(RenderingSettingsCmd cmd)
			: base(cmd)
		{
			InitializeComponent();

			if (!DesignMode &&
				UIManager.BrimetoOffice.Initialized &&
				UIManager.BrimetoOffice.TheOffice.CurrentProject != null)
			{
				UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += this.MdiChildActivate;

				Vce.Core.ModelEvents.EntityAdded += this.NewChild;

				IHoopsView hv = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;

				if (hv != null)
				{
					// Stored-to-control scales: blending ×200, contrast ×100, brightness (b + 1) ×
					// 100. For example, brightness 0.25 shows as 125. Stored values must map into
					// the bars' 0..200 range, because TrackBar.Value throws outside
					// Minimum..Maximum.
					blendingNumEdit.Value = InputSettings.SdeBlendingValue * 200.0;
					contrastNumEdit.Value = InputSettings.SdeContrastValue * 100.0;
					// When a bar's value changes, its ValueChanged handler runs, writes the
					// rounded value back into the setting and saves it.
					blendingTrackBar.Value = Convert.ToInt32(InputSettings.SdeBlendingValue * 200.0);
					contrastTrackBar.Value = Convert.ToInt32(InputSettings.SdeContrastValue * 100.0);
					brightnessTrackBar.Value = Convert.ToInt32((InputSettings.SdeBrightnessValue + 1.0) * 100.0);
					// Runs after the brightness bar assignment, whose handler put the rounded
					// integer into the edit, so the edit ends up showing the unrounded value.
					brightnessNumEdit.Value = (InputSettings.SdeBrightnessValue + 1.0) * 100.0;
					baseElevationEdit.SetElevation(InputSettings.SdeInitialElevationForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
					periodDistanceEdit.SetDistance(InputSettings.SdePeriodForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

					if (hv != null)
						OnHasSdesChanged(hv.IsSdeDefined());
				}
			}
		}

		/// <summary>
		/// Removes the handlers added in the constructor so the office window and model events stop
		/// calling into this panel. This runs whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= this.MdiChildActivate;
			Vce.Core.ModelEvents.EntityAdded -= this.NewChild;

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// After an entity is added to the model, checks again whether the active view has SDEs.
		/// </summary>
		void NewChild(object sender, Vce.Core.EntityEventArgs e)
		{
			IHoopsView hv = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
			if (hv != null)
				OnHasSdesChanged(hv.IsSdeDefined());
		}

		private void MdiChildActivate(object sender, EventArgs e)
		{
			IHoopsView hv = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
			if (hv != null)
				OnHasSdesChanged(hv.IsSdeDefined());
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			CloseCommand();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			InputSettings.SdeBlendingValue = blendingOnCancel;
			InputSettings.SdeContrastValue = contrastOnCancel;
			InputSettings.SdeBrightnessValue = brightnessOnCancel;
			InputSettings.SdePeriodForColorByElevation = oldPeriod;
			InputSettings.SdeInitialElevationForColorByElevation = oldInitialElevation;

			CloseCommand();
		}

		/// <summary>
		/// Sets the base elevation to the SDE bounding box's lowest Z and the period to its Z
		/// extent. For example, Z from 12.0 to 30.5 gives base 12.0 and period 18.5. Nothing
		/// changes without an IHoopsView, a defined SDE or a successful SdeBoundingBox call.
		/// </summary>
		private void OnSdeElevationSetButtonClick(object sender, EventArgs e)
		{
			IHoopsView hv = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
			if (hv != null && hv.IsSdeDefined())
			{
				double period = 0.0;
				Point3D p0, p1;
				if (hv.SdeBoundingBox(out p0, out p1))
				{
					period = p1.Z - p0.Z;
					double elevation = p0.Z;
					InputSettings.SdePeriodForColorByElevation = period;
					InputSettings.SdeInitialElevationForColorByElevation = elevation;
					periodDistanceEdit.SetDistance(InputSettings.SdePeriodForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
					baseElevationEdit.SetElevation(InputSettings.SdeInitialElevationForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
				}
			}
		}

		/// <summary>
		/// Resets the settings first and then shows them in the edits: base 0.0 and period 1.0.
		/// </summary>
		private void OnSetSdeElevationToZeroClick(object sender, EventArgs e)
		{
			InputSettings.SdeInitialElevationForColorByElevation = 0.0;
			InputSettings.SdePeriodForColorByElevation = 1.0;

			periodDistanceEdit.SetDistance(InputSettings.SdePeriodForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			baseElevationEdit.SetElevation(InputSettings.SdeInitialElevationForColorByElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
		}

		#region Trackbar value handlers
		/// <summary>
		/// Bar 0..200 maps to brightness v/100 − 1, so 0 → −1, 100 → 0, 200 → 1. The edit shows the
		/// raw bar value.
		/// </summary>
		private void OnBrightnessValueChange(object sender, System.EventArgs e)
		{
			brightnessNumEdit.Value = (double)brightnessTrackBar.Value;
			InputSettings.SdeBrightnessValue = brightnessTrackBar.Value / 100.0 - 1.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Brightness", InputSettings.SdeBrightnessValue);
		}

		/// <summary>
		/// Contrast is v/100, giving 0..2. For example, 100 → 1.0.
		/// </summary>
		private void OnContrastChange(object sender, System.EventArgs e)
		{
			contrastNumEdit.Value = (double)contrastTrackBar.Value;
			InputSettings.SdeContrastValue = contrastTrackBar.Value / 100.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Contrast", InputSettings.SdeContrastValue);
		}

		/// <summary>
		/// Blending is v/200, giving 0..1. For example, 100 → 0.5.
		/// </summary>
		private void OnBlendingValueChange(object sender, System.EventArgs e)
		{
			blendingNumEdit.Value = (double)blendingTrackBar.Value;
			InputSettings.SdeBlendingValue = blendingTrackBar.Value / 200.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Blending", InputSettings.SdeBlendingValue);
		}

		/// <summary>
		/// Moves each bar to 100 (brightness 0, contrast 1, blending 0.5), then calls the handlers
		/// directly. ValueChanged does not fire when a bar is already at 100, and the direct calls
		/// make sure the settings are still written and saved.
		/// </summary>
		private void OnResetClick(object sender, System.EventArgs e)
		{
			brightnessTrackBar.Value = 100;
			contrastTrackBar.Value = 100;
			blendingTrackBar.Value = 100;

			OnBrightnessValueChange(sender, e);
			OnContrastChange(sender, e);
			OnBlendingValueChange(sender, e);
		}
		#endregion

		#region Edit value handlers
		/// <summary>
		/// Applies the typed value on each key press by reusing the Leave logic.
		/// </summary>
		private void OnBrightnessEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnBrightnessEditLeave(null, null);
		}

		/// <summary>
		/// An invalid entry (NaN) is replaced by the current setting. The value is then clamped to
		/// 0..200, so 250 becomes 200, which is brightness 1.0. The setting is written after the
		/// bar assignment, so the exact double replaces the rounded value the bar handler stored.
		/// This handler alone also refreshes the view windows.
		/// </summary>
		private void OnBrightnessEditLeave(object sender, System.EventArgs e)
		{
			if (Double.IsNaN(brightnessNumEdit.Value))
				brightnessNumEdit.Value = (InputSettings.SdeBrightnessValue + 1.0) * 100.0;

			double val = brightnessNumEdit.Value;
			if (val < 0.0)
				val = 0.0;
			if (val > 200.0)
				val = 200.0;
			brightnessTrackBar.Value = Convert.ToInt32(val);

			InputSettings.SdeBrightnessValue = val / 100.0 - 1.0;
			brightnessNumEdit.Value = (InputSettings.SdeBrightnessValue + 1.0) * 100.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Brightness", InputSettings.SdeBrightnessValue);
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RefreshViewWindows();
		}

		private void OnContrastEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnContrastEditLeave(null, null);
		}

		/// <summary>
		/// Same clamping and ordering as brightness. For example, 150 gives contrast 1.5, and −20
		/// gives 0.
		/// </summary>
		private void OnContrastEditLeave(object sender, System.EventArgs e)
		{
			if (double.IsNaN(contrastNumEdit.Value))
				contrastNumEdit.Value = InputSettings.SdeContrastValue * 100.0;

			double val = contrastNumEdit.Value;
			if (val < 0.0)
				val = 0.0;
			if (val > 200.0)
				val = 200.0;
			contrastTrackBar.Value = Convert.ToInt32(val);

			InputSettings.SdeContrastValue = val / 100.0;
			contrastNumEdit.Value = InputSettings.SdeContrastValue * 100.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Contrast", InputSettings.SdeContrastValue);
		}

		private void OnBlendingEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnBlendingEditLeave(null, null);
		}

		/// <summary>
		/// A NaN falls back to the stored blending value without first rewriting the edit. The edit
		/// is set again at the end either way.
		/// </summary>
		private void OnBlendingEditLeave(object sender, System.EventArgs e)
		{
			double val = blendingNumEdit.Value;
			if (double.IsNaN(val))
				val = InputSettings.SdeBlendingValue * 200.0;

			if (val < 0.0)
				val = 0.0;
			if (val > 200.0)
				val = 200.0;
			blendingTrackBar.Value = Convert.ToInt32(val);

			InputSettings.SdeBlendingValue = val / 200.0;
			blendingNumEdit.Value = InputSettings.SdeBlendingValue * 200.0;
			Brimeto.DiskIO.OptionsManager.SetValue("Blending", InputSettings.SdeBlendingValue);
		}

		/// <summary>
		/// A NaN elevation is replaced by the stored base elevation and written back into the edit.
		/// Any other value is accepted unclamped and saved.
		/// </summary>
		private void SdeElevationValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			double val = baseElevationEdit.Elevation;
			if (double.IsNaN(val))
			{
				val = InputSettings.SdeInitialElevationForColorByElevation;
				baseElevationEdit.SetElevation(val, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			}
			InputSettings.SdeInitialElevationForColorByElevation = val;

			Brimeto.DiskIO.OptionsManager.SetValue("BaseElevationColorByElevation", InputSettings.SdeInitialElevationForColorByElevation);
		}

		/// <summary>
		/// A NaN period restores the stored value. Any other value below 1.5 is raised to 1.5, so
		/// 0.8 becomes 1.5, and the edit shows the corrected value.
		/// </summary>
		private void OnTbElevationOfDistanceChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			double val = periodDistanceEdit.Distance;
			switch (Double.IsNaN(val))
			{
				case true:
					val = InputSettings.SdePeriodForColorByElevation; periodDistanceEdit.SetDistance(val, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

					break;
				default:
					switch (Double.IsNaN(val))
					{
						case false:
							if (val < 1.5)
							{
								val = 1.5;
								periodDistanceEdit.SetDistance(val, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
							}
							break;
					}
					break;
			}
			InputSettings.SdePeriodForColorByElevation = val;

			Brimeto.DiskIO.OptionsManager.SetValue("PeriodColorByElevation", InputSettings.SdePeriodForColorByElevation);
		}
		#endregion

		/// <summary>
		/// Called from the constructor, NewChild and MdiChildActivate with the result of the active
		/// view's IsSdeDefined.
		/// </summary>
		private void OnHasSdesChanged(bool HasSdes)
		{
		}
	}
}
