/*
 * Collects the choices for generating or updating mobile mapping scans: which runs to process, a
 * device-specific noise filter preset and a folder of mask images. Runs come from mission tree
 * nodes whose run cell holds the radio marker, and they feed both mask matching and final
 * validation. The mask list keeps only .tif files whose size, read from the file's text, matches
 * the camera resolution cached from the first run's pgr file. The device type decides which panel
 * is shown and which level combo supplies the preset. ValidateData writes everything into
 * mOptions, sets TMX and MTA for the generation type, then asks or warns the user based on the
 * validation status.
 */
using Brimeto.Sdk;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.MobileMapping.Helpers;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    public partial class ProcessDataForm : Form
    {
        #region Methods

        /// <summary>
        /// Sets the parent's camera cell from the node's siblings, skipping the node itself, so the
        /// node is taken to already hold parentCameraValue; with siblings "X" and "Y" and
        /// parentCameraValue "X", the parent becomes the mixed marker, and if every sibling is "X"
        /// it becomes "X". The node must have a parent.
        /// </summary>
        private void ApplyToSubTree(UltraTreeNode node, string parentCameraValue)
        {
            var parentNode = node.Parent;
            foreach (var current in parentNode.Nodes)
            {
                if (current == node)
                    continue;

                if (current.Cells[Strings.NodeRunRadioOrCameraColumnIndex].Value.ToString() != parentCameraValue)
                {
                    parentNode.Cells[Strings.NodeRunRadioOrCameraColumnIndex].Value = Strings.NodeRunRadioOrCameraMixed;
                    return;
                }
            }
            parentNode.Cells[Strings.NodeRunRadioOrCameraColumnIndex].Value = parentCameraValue;
        }

        /// <summary>
        /// Presets are reapplied only in Gdg mode; in UpdateFiles mode a level change does nothing
        /// here.
        /// </summary>
        private void LevelListIndexChanged()
        {
            if (mGenerationType == ScanGenerationType.Gdg)
                UpdateSelectedPreset();
        }

        private void UpdateSelectedPreset()
        {
            NoiseFilter mmDeviceNoiseFilter = null;
            // TMX processing is switched on before the device check, so it stays on even when an
            // unsupported device type returns early below.
            mOptions.TmxProcessing.ProcessTmx = true;

            object selectedIndex;
            // Same device grouping as FormControlDeviceType: Horizon and TwinPro use the
            // three-level combo, Unknown and Twin the two-level combo.
            switch (mDeviceType)
            {
                case MobileMappingDeviceType.Brimeto4DGS01Horizon:
                case MobileMappingDeviceType.Brimeto4DTwinPro:
                    selectedIndex = comboDeviceLevels3.SelectedItem;
                    break;

                case MobileMappingDeviceType.Unknown:
                case MobileMappingDeviceType.Brimeto4DTwin:
                    selectedIndex = comboDeviceLevels2.SelectedItem;
                    break;

                default:
                    return;
            }

            if (selectedIndex != null)
            {
                // Combo items are expected to be KeyValuePair<LocalizedFilterPreset, object>; any
                // other item type makes this cast throw.
                var presetPair = ((KeyValuePair<LocalizedFilterPreset, object>)selectedIndex);
                    
                // A value that is not a NoiseFilter is passed as null; the resolved filter comes
                // back through the ref argument, which starts as null.
                NoiseFilterSerializer.GetSavedNoiseFilter(presetPair.Key, presetPair.Value as NoiseFilter, ref mmDeviceNoiseFilter);
                ApplyPresetChanges(mmDeviceNoiseFilter);
            }
        }


        private void pathButton_Click()
        {
    
            var folderBrowserDialog = new FolderBrowserDialog();
            
            // A cancelled dialog leaves the path text and mask list as they were.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textMaskPath.Text = folderBrowserDialog.SelectedPath;
                UpdateMaskNames(folderBrowserDialog.SelectedPath);
            }
        }
        private void UpdateMaskNames(string path)
        {
            // The list is cleared first, so a missing directory ends with an empty list while the
            // count label and MaskPath keep their old values.
            listMasks.Items.Clear();
            if (string.IsNullOrEmpty(path))
            {
                mOptions.ColorizationOptions.MaskPath = string.Empty;
                lblMaskCount.Text = @"0";
                return;
            }

            if (!Directory.Exists(path))
                return;

            var parentDirectorInfo = new DirectoryInfo(path);

            FileInfo[] fileinfos;
            // The Directory File Info object is used to enumerate the collection
            fileinfos = parentDirectorInfo.GetFiles("*.tif", SearchOption.TopDirectoryOnly);

            // Oldest first by creation time, so selecting the last item below picks the newest
            // matching mask.
            var sortedFiles = fileinfos.OrderBy(p => p.CreationTime).Select(p => p.FullName);

            foreach (var folder in sortedFiles)
            {
                if (folder == null)
                    continue;
                if (!IsMatchingLadyBugMask(folder))
                    continue;
                listMasks.Items.Add(Path.GetFileName(folder));
            }
            if (listMasks.Items.Count > 0)
                listMasks.SelectedIndex = listMasks.Items.Count - 1;

            lblMaskCount.Text = listMasks.Items.Count.ToString();
        }


        private bool IsMatchingLadyBugMask(string maskPath)
        {
            // Runs are read from the tree only if none are cached yet; ValidateData later replaces
            // them with a fresh read.
            if (mOptions?.Runs == null)
                mOptions.Runs = GetProcessingRuns();
            // Only the first non-null run's camera file is used to judge every mask.
            var run = mOptions?.Runs?.FirstOrDefault(p => p != null);
            return GetCameraResolutionFromMask(run?.LadybugPgrPath, maskPath);
        }

        /// <returns>false if masks resolution don't equal to run resolution</returns>
        private bool GetCameraResolutionFromMask(string pgrPath,string maskPath)
        {
            // A missing pgr or mask file counts as a mismatch, so the mask is left out of the
            // list.
            if (string.IsNullOrEmpty(pgrPath) || !File.Exists(pgrPath))
                return false;
            if (string.IsNullOrEmpty(maskPath) || !File.Exists(maskPath))
                return false;
            // First time
            if (!mLadybugWidth.HasValue && !mLadybugHeight.HasValue)
            {
                // The camera resolution is read once and kept in the fields for later calls, even
                // if the first run changes afterwards.
                uint w = 0, h = 0;
                LadybugCameraHelper.GetLadybugResolution(pgrPath, ref w, ref h);
                mLadybugWidth = w;
                mLadybugHeight = h;
            }

            uint height = 0, width = 0;
            var par = 0;
            using (var reader = new StreamReader(maskPath))
            {
                string inputLine;
                // Reads the mask as text and stops after the second line that does not start with
                // TIFFTAG_IMAGEWIDTH.
                while ((inputLine = reader.ReadLine()) != null && par < 2)
                {
                    if (!inputLine.StartsWith("TIFFTAG_IMAGEWIDTH"))
                    {
                        par++;
                        if (par == 2)
                        {
                            // That line is expected as "width:height"; any other shape, or a
                            // failed parse, leaves the value at 0, so it cannot match a nonzero
                            // camera size.
                            var splittedStrings = inputLine.Split(new[] { ':' });
                            if (splittedStrings.Length != 2)
                                continue;
                            uint.TryParse(splittedStrings[0], out width);
                            uint.TryParse(splittedStrings[1], out height);
                        }
                    }
                }
            }

            // Without full-resolution comparison the mask must equal the camera size; with it the
            // mask must be exactly half, e.g. camera 2048x2448 matches mask 1024x1224.
            var comparePgrFullResolution = CompareCameraFullResolution();
            if (width == mLadybugWidth && height == mLadybugHeight && !comparePgrFullResolution)
                return true;
            return width * 2 == mLadybugWidth && height * 2 == mLadybugHeight && comparePgrFullResolution;
        }

        private void FormDeviceTypeControl()
        {
            // Tags each panel and all its descendant controls with a device type, so code that
            // reads a control's Tag can tell which device group it belongs to.
            panelPackAB.Tag = MobileMappingDeviceType.Unknown;
            panelPackAB.GetControlHierarchy().ForEach(i => i.Tag = MobileMappingDeviceType.Unknown);

            panelPackCD.Tag = MobileMappingDeviceType.Brimeto4DGS01Horizon;
            panelPackCD.GetControlHierarchy().ForEach(i => i.Tag = MobileMappingDeviceType.Brimeto4DGS01Horizon);
        }



        /// <summary>
        /// use only neccessary runs to process
        /// </summary>
        private static IEnumerable<MobileMappingRun2> FilterRunsByProcType(IEnumerable<MobileMappingRun2> runs, ScanGenerationType scanGenerationType)
        {
            // Gdg keeps runs still marked incomplete; UpdateFiles keeps runs holding at least one
            // scan with ScanByOrgDefFile status. Any other type throws at once, while the returned
            // sequence is filtered lazily as it is enumerated.
            Func<MobileMappingRun2, bool> runConditions;
            switch (scanGenerationType)
            {
                case ScanGenerationType.Gdg:
                    runConditions = run => run.RunStatus == MobileMappingRunStatusType.RunIncomplete;
                    break;

                case ScanGenerationType.UpdateFiles:
                    runConditions = run => run.OfType<MobileMappingScan>()
                        .Any(scan => scan.ScanStatus == MobileMappingScanStatusType.ScanByOrgDefFile);
                    break;

                default:
                    throw new InvalidEnumArgumentException(nameof(scanGenerationType), (int)scanGenerationType,
                        typeof(ScanGenerationType));
            }

            return runs.Where(runConditions);
        }

        private void FormControlDeviceType()
        {
            // Both panels are hidden first so exactly one is visible for a supported device; any
            // other device type closes the form.
            panelPackAB.Visible = false;
            panelPackCD.Visible = false;

            switch (mDeviceType)
            {
                case MobileMappingDeviceType.Brimeto4DGS01Horizon:
                case MobileMappingDeviceType.Brimeto4DTwinPro:
                    panelPackCD.Visible = true;
                    return;

                case MobileMappingDeviceType.Unknown:
                case MobileMappingDeviceType.Brimeto4DTwin:
                    panelPackAB.Visible = true;
                    return;
            }
            Close();
        }

        private List<MobileMappingRun2> GetProcessingRuns()
        {
            var list = new List<MobileMappingRun2>();
            // Walks two levels only: head nodes and their direct children. A child counts when its
            // run cell equals the radio marker, and its Tag must be a MobileMappingRun2, in tree
            // order.
            foreach (var headNode in miissionTree.Nodes)
            {
                foreach (UltraTreeNode run in headNode.Nodes)
                {
                    if (!Strings.NodeRunRadioOrCameraRadioText.Equals(run.Cells[Strings.NodeRunRunColumnIndex].Value))
                      continue;
                    list.Add((MobileMappingRun2)run.Tag);
                }
            }
            return list;
        }

        private bool ValidateData()
        {

            mOptions.Project = Helper.GetHostProject(mMission);
            // Runs are re-read from the tree on each validation, overriding any set while matching
            // masks.
            mOptions.Runs = GetProcessingRuns();

            // Falls back to the mission's active trajectory version when no version is selected.
            mOptions.TrajectoryVersion = (comboTrajectoryVersion.SelectedEntity() as TrajectoryVersion) ?? mMission.ActiveTrajectoryVersion;

            mOptions.ScanGenerationType = mGenerationType;
            var mtaFilter = mOptions.TmxProcessing.FilterOptions.GetFilter<IFilterMta>();
            // TMX and MTA have to be set here, before Validate runs: UpdateFiles turns both off,
            // and Gdg turns TMX on with MTA following the checkbox.
            switch (mGenerationType)
            {
                case ScanGenerationType.UpdateFiles:
                    mOptions.TmxProcessing.ProcessTmx = false;
                    if (mtaFilter != null)
                        mtaFilter.MTA = false;
                    break;

                case ScanGenerationType.Gdg:
                    mOptions.TmxProcessing.ProcessTmx = true;
                    if (mtaFilter != null)
                        mtaFilter.MTA = checkMta.Checked;
                    break;

                default:
                    throw new InvalidEnumArgumentException(nameof(mGenerationType), (int)mGenerationType,
                        typeof(ScanGenerationType));
            }

            var validatedResult = mOptions.Validate();
            switch (validatedResult.Status)
            {
                case JobOptionsValidationStatus.NO_RUNS_FOR_SCANS_UPDATING:
                case JobOptionsValidationStatus.NO_RUNS_FOR_SCANS_GENERATION:
                    // When there are no runs to process the user is asked whether to continue;
                    // only an explicit No returns false.
                    return VceMessageBox.ShowWarningYesNo(this,
                               string.Concat(validatedResult.Message, Environment.NewLine, StrongTable.MobileMapping_QuestionStartScans),
                               mGenerationType == ScanGenerationType.Gdg ? StrongTable.MobileMappingGenerateScans : StrongTable.MobileMappingUpdateScans,
                               true) != DialogResult.No;

                case JobOptionsValidationStatus.ERROR:
                    VceMessageBox.ShowError(validatedResult.Message);
                    return false;

                // Any other status lets processing go ahead.
                default:
                    return true;
            }
        }
        #endregion
    }
}
