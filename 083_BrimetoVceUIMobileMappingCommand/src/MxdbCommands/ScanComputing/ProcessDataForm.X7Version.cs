using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Sdk.UI.EntityPickerController;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMapping.Components;
using Brimeto.Vce.UI.MobileMappingCommands.Properties;
using Brimeto.Vce.UI.UIManager;
using System.Linq;
using System;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    /// <summary>
    /// Represents a form used to process scan data.
    /// </summary>
    public partial class ProcessDataForm : Form
    {
        /// <summary>
        /// Checks that we have everything we need to start the processing
        /// and shows a dialog explaining what is missing, if there is anything.
        /// </summary>
        private bool VerifyCanProcess(bool showMessage)
        {
            // The MTA licence codes gate all processing, not just the MTA filter; without them
            // processing is refused.
            if (!Server.TheServer.CanUseFeature(BaseProcessScansCmd.MtaLicenseCodes))
            {
                if (showMessage)
                {
                    // The MTA checkbox text is passed so that the dialog names the feature that
                    // needs the key.
                    using (NoHardwareKeyErrorForm form = new NoHardwareKeyErrorForm(mTAOptionCheckbox.Text))
                    {
                        form.ShowDialog(BrimetoOffice.TheOffice.MainWindow);
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the all TRAJ are available and shows a dialog explaining what is missing, if there is anything.
        /// </summary>
        private bool TrajAvailable()
        {
            // Filters are written into the options before validation so Validate sees the values
            // currently on the form.
            SetFilterOptions();

            JobOptionsValidationResult checkTrajAvailable = m_ScanProcessorOptions.TmxProcessing.Validate();
            if (checkTrajAvailable.Status != CheckStatus.Successful)
            {
                VceMessageBox.ShowError(checkTrajAvailable.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets all filter options for the loader operation.
        /// </summary>
        void SetFilterOptions()
        {
            // Each device family has its own set of filter controls; only the filters listed for
            // the device are written, and the rest keep whatever the options already held.
            switch (m_Device)
            {
                case MobileMappingDeviceType.TMX:
                case MobileMappingDeviceType.LBX:
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterMta>().MTA = mTAOptionCheckbox.Checked;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterRange>().RangeMin = rangeMinTextBoxDistanceEdit.Distance;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterRange>().RangeMax = rangeMaxTextBoxDistanceEdit.Distance;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterReflectance>().ReflectanceMin = (float)dimReflectanceMinTextBoxNumericUpDown.Value;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterReflectance>().ReflectanceMax = (float)dimReflectanceMaxTextBoxNumericUpDown.Value;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterAmplitude>().AmplitudeMin = (float)amplitudeMinTextBoxNumericUpDown.Value;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterAmplitude>().AmplitudeMax = (float)amplitudeMaxTextBoxNumericUpDown.Value;
                    // Convert.ToInt32 rounds the decimal to the nearest integer, with halves going
                    // to the even value, so 2.5 becomes 2 and 3.5 becomes 4.
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterDeviation>().DeviationMin = Convert.ToInt32(deviationMinTextBoxNumericUpDown.Value);
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterDeviation>().DeviationMax = Convert.ToInt32(deviationMaxTextBoxNumericUpDown.Value);
                    break;
                case MobileMappingDeviceType.X7:
                case MobileMappingDeviceType.X12:
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterRange>().RangeMin = x7RangeMinTextBoxDistanceEdit.Distance;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterRange>().RangeMax = x7RangeMaxTextBoxDistanceEdit.Distance;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterSun>().Sun = sunCheckCheckbox.Checked;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterIsolated>().Isolated = isolatedPointCheckCheckbox.Checked;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterFog>().Fog = fogCheckCheckbox.Checked;
                    // Low-level and over-max-distance filtering are always on for X7 and X12 and
                    // have no control on the form.
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterLowLevel>().LowLevel = true;
                    m_ScanProcessorOptions.TmxProcessing.FilterOptions.GetFilter<IFilterOverMaxDistance>().OverMaxDistance = true;
                    break;
                // Other device types get no filter settings at all, so the options keep their
                // existing values.
                default: return;
            }
        }

        /// <summary>
        /// Sets the colorization settings for the loader operation.
        /// </summary>
        void SetColorizationOptions()
        {
            m_ScanProcessorOptions.ColorizationOptions.Colorize = colorizeScan2ColorCheckBox.Checked;

            // Without colourisation none of the run, project or mask settings are needed, so they
            // are left untouched.
            if (!colorizeScan2ColorCheckBox.Checked) return;

            // Colorize selected in case that the runs are available for colorization
            m_ScanProcessorOptions.Runs = GetRunsForProcessing();
            // A null or empty run list cannot be colourised, so the box is unticked and processing
            // goes on without colour.
            if (m_ScanProcessorOptions.Runs == null || !m_ScanProcessorOptions.Runs.Any())
            {
                VceMessageBox.ShowError(Strings.NoRunsAvailableForProcessing);
                colorizeScan2ColorCheckBox.Checked = false;
                return;
            }

            m_ScanProcessorOptions.Project = m_Mission.GetHostProject();

            // SubPath and Pixel number of Ladybug vertical masks
            m_ScanProcessorOptions.ColorizationOptions.MaskPath = ladybugMaskPathTextBox.Text.Trim();

            // The first mask image is set only when a count entry is selected, and otherwise keeps
            // its earlier value; for example, a mask path of "masks" with "a.pgm" selected gives
            // "masks\a.pgm".
            if (ladybugMaskCountComboBox.Items.Count > 0 && ladybugMaskCountComboBox.SelectedItem != null)
            {
                m_ScanProcessorOptions.ColorizationOptions.FirstMaskPgmImage = Path.Combine(m_ScanProcessorOptions.ColorizationOptions.MaskPath,
                                                                                            (string)ladybugMaskCountComboBox.SelectedItem);
            }

            // Ladybug processing
            m_ScanProcessorOptions.ColorizationOptions.LadybugColorProcessing = GetLadybugColorProcessing();
        }

        /// <summary>
        /// If the selected data are half resolution, then a half processing is needed to use all the image information.
        /// </summary>
        bool IsHalfDataWithFullProcessing()
        {
            return m_Device.UseHalfResolution();
        }

        Helpers.LBColorProcessing GetLadybugColorProcessing()
        {
            // Devices that use half resolution need half-masked processing to make use of all the
            // image data; all other devices use full masked processing.
            return IsHalfDataWithFullProcessing() ? Helpers.LBColorProcessing.HalfMasked : Helpers.LBColorProcessing.Masked;
        }

        /// <summary>
        /// Set the panoramic mask to MaskType field.
        /// </summary>
        void SetPanoramicMask()
        {
            // With nothing selected, MaskType keeps its previous value.
            if (ladybugMaskComboBox.SelectedItem != null)
            {
                m_ScanProcessorOptions.ColorizationOptions.MaskType = ((ScanProcessorOptions.PanoramicColorizationFrameItem)ladybugMaskComboBox.SelectedItem).MaskType;
            }
        }

        bool SaveBeforeProcessing()
        {
            // The wait cursor is restored when the using block ends, including on the early return
            // after a failed save.
            using (new PostWaitCursor())
            {
                if (!BrimetoOffice.TheOffice.CurrentProject.Save())
                {
                    VceMessageBox.ShowError(this, Strings.ProcessDataForm_ToBeSave);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Executes the action when loader button is pressed.
        /// </summary>
        /// <returns>True if all initializations are done properly and the operation can be done. False, otherwise.</returns>
        private bool DoInitialization()
        {
            // Captured on the calling (UI) thread so that actions the runner marshals back run
            // synchronously there; if Current is null when this runs, every UiThreadAction call
            // will throw.
            SynchronizationContext currentDispatcher = System.Threading.SynchronizationContext.Current;
            ScanProcessor runner = new ScanProcessor(m_ScanProcessorOptions);
            // Send blocks the runner until the action has finished on the UI thread, so the runner
            // can rely on any UI work being complete before it continues.
            runner.UiThreadAction = action => currentDispatcher.Send(x => action(), null);

            ScanGenerationCallbacks.SetDefaultCallbacks(runner);

            m_ScanProcessorOptions.DoProjectSave = true;
            // The runner may request a save from a worker thread, so the save is routed through
            // InvokeIfRequired to reach the form's thread.
            runner.SaveProjectAction += () => this.InvokeIfRequired(SaveBeforeProcessing);

            // SaveBeforeProcessing is also passed directly so the job start can save first; a
            // false result from the save means the job is not started.
            return ScanGenerationCallbacks.StartJob(runner, m_ScanProcessorOptions, SaveBeforeProcessing);
        }

        /// <summary>
        /// Gets all trajectories in the combo box.
        /// </summary>
        /// <returns>The available trajectories.</returns>
        protected IEnumerable<TrajectoryVersion> GetAllTrajectoriesInComboBox()
        {
            // Only entries that wrap a TrajectoryVersion are returned, and anything else in the
            // picker is skipped.
            return entityPickerComboBoxControl.EntitySerialNumbers.Keys.OfType<EntityWrapper>().Select(x => x.Entity).OfType<TrajectoryVersion>();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control like graphics, etc and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
