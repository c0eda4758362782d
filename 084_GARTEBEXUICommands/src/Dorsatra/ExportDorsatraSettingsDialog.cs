/*
 * A modal form that edits a list of named export settings held in a BindingList bound to a
 * one-column grid, with checkboxes, distance fields and a layer-filter list that edit whichever
 * setting is selected. Settings are read through ExportDorsatraSetting.DeserializeSettings on load
 * and written with SerialiseSettings when OK, Export or Import is pressed, but only after
 * BeforeReloadProperties finds every setting valid. The shared flag _ignoreControlEvent is raised
 * whenever code itself moves the grid selection or sets checkbox states, so the change handlers do
 * not write those changes back into a setting or cascade into one another. Import merges settings
 * from another file, and Export saves and then copies the saved settings file to a path the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Commands.Dorsatra;
using Brimeto.Vce.UI.UIManager;
using Environment = System.Environment;
using RegularExpression = System.Text.RegularExpressions.Regex;
namespace GARTEBEX.UI.Commands.Dorsatra
{
    public partial class ExportDorsatraSettingsDialog : Form
    {
        /// <summary>
        /// Default file name offered in the export save dialog.
        /// </summary>
        private const string TemporarySettingFileName = "DorsatraSettings";

        /// <summary>
        /// List of settings bound to the grid. The grid lets users neither add nor delete rows, so
        /// a row index is also an index into this list, and the code relies on that in every
        /// settings[rowIndex] lookup.
        /// </summary>
        private readonly BindingList<ExportDorsatraSetting> settings = new BindingList<ExportDorsatraSetting>();

        /// <summary>
        /// Supplies the custom help shower that OnLoad hands to the help provider.
        /// </summary>
        private CommandBaseJapan commandBase;
        /// <summary>
        /// The setting that the output, distance and layer controls currently edit; every change
        /// handler writes into this object.
        /// </summary>
        private ExportDorsatraSetting _selectedSetting;
        private Project _project;
        /// <summary>
        /// Raised while code changes the grid or controls itself, so CurrentCellChanged and
        /// CheckedChanged handlers return early and do not write back into _selectedSetting.
        /// </summary>
        private bool _ignoreControlEvent = false;

        /// <summary>
        /// Written by SaveSettings and read by OnLoad, so a caller that keeps this value and passes
        /// it back before the form loads reopens the dialog on the same setting.
        /// </summary>
        private string _selectedSettingName = string.Empty;
        /// <summary>
        /// Selected setting name in the DataGridView
        /// </summary>
        public string SelectedSettingName
        {
            get { return _selectedSettingName; }
            set { _selectedSettingName = value; }
        }
        /// <summary>
        /// Selected Setting Index. Nagative mean no selected setting.
        /// </summary>
        private int SelectedSettingIndex
        {
            // Has a side effect: when the grid has rows but no current cell, it selects the first
            // row, which raises CurrentCellChanged before the index is returned.
            get
            {
                if (settingsGrid.RowCount == 0)
                    return -1;

                DataGridViewCell cell = settingsGrid.CurrentCell;
                if (cell == null || cell.RowIndex < 0)
                    settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, 0];

                return settingsGrid.CurrentCell.RowIndex;
            }
        }

        /// <summary>
        /// InitializeComponent runs only when a current project exists; otherwise the controls are
        /// never created, and OnLoad's project check returns before any settings are loaded.
        /// </summary>
        public ExportDorsatraSettingsDialog(CommandBaseJapan command)
        {
            var currentUiProject = BrimetoOffice.TheOffice.CurrentProject;
            _project = currentUiProject?.VceCoreProject;
            commandBase = command;
            if(_project == null)
                return;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            settingsGrid.AutoGenerateColumns = false;

            if (DesignMode || _project == null)
                return;
            // Loading and preselecting rows would otherwise fire CurrentCellChanged and write
            // control state into settings that are still half loaded.
            _ignoreControlEvent = true;

            foreach (var setting in ExportDorsatraSetting.DeserializeSettings(null))
            {
                settings.Add(setting);
            }            
            settingsGrid.DataSource = settings;

            // default selected row
            if (settings.Count > 0)
            {
                // Picks the first setting whose name equals SelectedSettingName exactly
                // (case-sensitive), falling back to row 0; for example, with settings [A, B] and
                // SelectedSettingName "B" the row is 1, and with an unknown name it is 0.
                int selectedRow =
                    settings.Select((value, index) => new { Value = value, Index = index })
                            .FirstOrDefault(item => item.Value.Name == SelectedSettingName)?
                            .Index
                    ?? 0;

                // Rows and Columns must be set before setting the selected cell. 
                settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, selectedRow];
                settingsGrid.FirstDisplayedScrollingRowIndex = selectedRow;

                _selectedSetting = settings[selectedRow];
                SetControlValues(_selectedSetting);
            }

            if (!DesignMode)
            {
                helpProvider.SetShowHelp(this, true);
                // The help shower comes from the command that opened the dialog.
                helpProvider.SetCustomHelpShower(this, commandBase.CustomHelpShower);
            }
            _ignoreControlEvent = false;
        }
        private void AddCommand(object sender, EventArgs e)
        {
            // Adding, sorting and reselecting would each fire CurrentCellChanged; the flag keeps
            // those events from replacing the new selection.
            _ignoreControlEvent = true;

            string name = GetNewSettingName();
            // With a setting selected, the new one is built from that setting under the new name;
            // with none, it is built from the name and false.
            var newSetting = _selectedSetting != null ?
                new ExportDorsatraSetting(name, _selectedSetting) :
                new ExportDorsatraSetting(name, false);
            settings.Add(newSetting);
            _selectedSetting = newSetting;
            SetControlValues(_selectedSetting);
            // UpdateGrid sorts the list by name, so the new setting's row is only known after the
            // IndexOf below, not from its append position.
            UpdateGrid();
            int index = settings.IndexOf(newSetting);
            if (index >= 0 && index < settings.Count)
            {
                settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, index];
                settingsGrid.FirstDisplayedScrollingRowIndex = index;
            }

            settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, index];
            // Opens the name cell for editing at once so the user can rename the generated name.
            settingsGrid.BeginEdit(false);
            _ignoreControlEvent = false;
        }
        private void RemoveCommand(object sender, EventArgs e)
        {
            // Reading SelectedSettingIndex may itself select row 0 when no cell is current.
            int index = SelectedSettingIndex;

            if (index < 0)
                return;

            _ignoreControlEvent = true;

            settings.RemoveAt(index);

            if (settings.Count > 0)
            {
                // When the removed row was the last one, selection steps back one; for example,
                // removing index 2 of three settings leaves two and selects index 1.
                if (index >= settings.Count)
                    index -= 1;

                settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, index];
                _selectedSetting = settings[index];
                SetControlValues(_selectedSetting);
            }

            _ignoreControlEvent = false;
        }
        private void HandleExportButton(object sender, EventArgs e)
        {
            // All returns true on an empty list as well, so export is refused both when every
            // setting is protected and when there are none.
            if (settings.All(x => x.Protected))
            {
                VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatraSettingsDialog_AllDafault);
                return;
            }
            // Validation runs first; on failure it has already selected the bad row and shown why.
            if (!BeforeReloadProperties())
                return;
            string exportPath = SelectDorsatraSettingFile();
            if (String.IsNullOrEmpty(exportPath))
                return;

            // Saving writes the current list out, so the copy below takes the file at the path
            // GetSettingPath returns.
            SaveSettings();

            string settingPath = ExportDorsatraSetting.GetSettingPath();
            // The final true lets File.Copy overwrite an existing file at the chosen path.
            File.Copy(settingPath, exportPath, true);
            VceMessageBox.ShowInformation(StrongTypedStringTable.ExportDorsatraSettingsDialog_ExportedSettingCount);
        }
        private void HandleImportButton(object sender, EventArgs e)
        {
            // The current list must be valid because it is saved before the merge, so the merge
            // starts from persisted state.
            if (!BeforeReloadProperties())
                return;
            string settingPath = SelectDefaultFolder();
            if (String.IsNullOrEmpty(settingPath))
                return;

            SaveSettings();

            var importedSettings = ExportDorsatraSetting.DeserializeSettings(settingPath);
            // Protected settings in the imported file are ignored; only user settings take part in
            // the merge.
            var preLoadedSettings = importedSettings.Where(a => !a.Protected).ToList();

            if (preLoadedSettings.Count == 0)
            {
                VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatraSettingsDialog_NoSettingsInFolder);
                return;
            }
            
            _ignoreControlEvent = true;
            // Imported settings whose names match an existing one, ignoring case, are held back
            // unless the user agrees to overwrite.
            List<ExportDorsatraSetting> invalidSettings = preLoadedSettings
                .Where(a => settings.Any(x => string.Equals(a.Name, x.Name, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            if (invalidSettings.Count != 0)
            {
                // if any setting has the same name, ask user to override the existing settings or not
                DialogResult dlg = VceMessageBox.ShowQuestionYesNo(this, StrongTypedStringTable.ExportDorsatraSettingsDialog_CheckOverrideSettingFile,
                    StrongTypedStringTable.ExportDorsatraSettingsDialog_SettingNameIsDuplicate);
                // Yes empties the held-back list, so every imported setting replaces its
                // same-named existing one; No keeps them out and lists them in the warning below.
                if (dlg == DialogResult.Yes)
                    invalidSettings.Clear();
            }
            // For example, with existing "RoadA" and imported "roada" and "New": answering No adds
            // only "New" and warns about "roada"; answering Yes removes "RoadA" and adds "roada".
            foreach (ExportDorsatraSetting setting in preLoadedSettings.Where(a => invalidSettings.Contains(a) == false))
            {
                ExportDorsatraSetting otherSetting = settings.FirstOrDefault(a => string.Equals(a.Name, setting.Name, StringComparison.OrdinalIgnoreCase));
                if (otherSetting != null)
                    settings.Remove(otherSetting);

                settings.Add(setting);
            }
            // Re-sorts the merged list by name and puts the current cell back on _selectedSetting,
            // while the flag keeps the rebuild from changing it.
            UpdateGrid();
            _ignoreControlEvent = false;

            // show warning message if any setting has a duplicated name
            if (invalidSettings.Any())
            {
                // Each held-back name goes on its own line after a leading newline and is filled
                // into the warning text.
                string argString = string.Empty;
                foreach (ExportDorsatraSetting sett in invalidSettings)
                    argString += Environment.NewLine + sett.Name;
                if (!string.IsNullOrEmpty(argString))
                {
                    VceMessageBox.ShowWarning(string.Format(
                        StrongTypedStringTable.ExportDorsatraSettingsDialog_SettingNameDuplicateToImport,
                        argString));
                }
            }
        }
        private void HandleCancelButton(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void HandleOkButton(object sender, EventArgs e)
        {
            // The dialog stays open when validation fails, leaving the user on the invalid row.
            if (SaveSettings())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Save settings.
        /// </summary>
        /// <returns></returns>
        private bool SaveSettings()
        {
            // Returns false without writing anything when any setting is invalid or two names
            // differ only by case.
            if (!BeforeReloadProperties())
                return false;

            // The name is kept so a later OnLoad can reselect this setting.
            SelectedSettingName = _selectedSetting.Name;

            ExportDorsatraSetting.SerialiseSettings(settings);

            return true;
        }
        /// <summary>
        /// Raised by the grid's CurrentCellChanged; it is the only place where a user's row change
        /// updates _selectedSetting and the controls.
        /// </summary>
        private void SetControlValuesAfterSelectedSettingChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent)
                return;

            if (SelectedSettingIndex < 0)
                return;

            _selectedSetting = settings[SelectedSettingIndex];
            SetControlValues(_selectedSetting);
        }        
        /// <summary>
        /// Validation for setting record, for OK action.
        /// </summary>
        /// <returns></returns>
        private bool BeforeReloadProperties()
        {
            // Check each config's validation.
            List<string> alreadyCheckedConfigs = new List<string>();
            // Names are compared ignoring case against those of earlier rows, so ["Road", "road"]
            // fails at index 1 with the invalid-name error on the grid.
            for (int i = 0; i < settings.Count; i++)
            {
                bool isSameName = alreadyCheckedConfigs.Any(delegate(string x) { return String.Equals(x, settings[i].Name, StringComparison.OrdinalIgnoreCase); });
                // Only the first failing setting is reported: its row is selected and scrolled
                // into view, one message is shown, and false is returned.
                if (IsInvalidSetting(settings[i]) || isSameName)
                {
                    _ignoreControlEvent = true;
                    settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, i];
                    settingsGrid.FirstDisplayedScrollingRowIndex = i;
                    _selectedSetting = settings[i];
                    SetControlValues(_selectedSetting);
                    _ignoreControlEvent = false;
                    // Messages are chosen in the order duplicate name, no output types, then layer
                    // mode without filters, which mirrors the two conditions in IsInvalidSetting.
                    if(isSameName)
                        errorProvider.SetError(settingsGrid, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidName);
                    else if(_selectedSetting.OutputObjectTypes.Count == 0)
                        VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatraSettingsDialog_NoOutputObject);
                    else
                    {
                        if(_selectedSetting.SelectUseLayer)
                        {
                            if(_selectedSetting.LayerFilter.Count == 0)
                                VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatraSettingsDialog_NoLayerFilter);
                        }
                    }
                    return false;
                }
                // add to list of checked configs to check with next config
                alreadyCheckedConfigs.Add(settings[i].Name);
            }
            return true;
        }
        // handle the views when the output object check box be changed.
        private void HandleElevationGridCheckStateChanged(object sender, EventArgs e)
        {
            // These three handlers feed SetOutputObjectType, which also keeps the tri-state
            // select-all box in step with the three checkboxes.
            SetOutputObjectType(OutputObjectType.IndividualElevationGrid, outputIndividualElevationGrid.Checked);
        }
        private void HandleLpCheckStateChanged(object sender, EventArgs e)
        {
            SetOutputObjectType(OutputObjectType.IndependentLpPointCloud, outputLPCloud.Checked);
        }
        private void HandleArriPointCheckStateChanged(object sender, EventArgs e)
        {
            SetOutputObjectType(OutputObjectType.ArrinodePoint, outputARRIPoint.Checked);
        }
        private void HandleDenchuDefaultCheckStateChanged(object sender, EventArgs e)
        {
            // The two Denchu handlers use the variant that keeps selectDesign in step instead of
            // selectOutputType.
            SetOutputObjectTypeByStrategyTin(OutputObjectType.DenchuDefault, outputDenchuDefault.Checked);
        }
        private void HandleDenchuForwardRefCheckStateChanged(object sender, EventArgs e)
        {
            SetOutputObjectTypeByStrategyTin(OutputObjectType.DenchuForwardReference, outputDenchuForwardRef.Checked);
        }
        private void HandleIntensityPCheckedChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            if (outputIntensityPointCloud.Checked)
                _selectedSetting.AddOutputType(OutputObjectType.IntensityPointCloud);
            else
                _selectedSetting.RemoveOutputType(OutputObjectType.IntensityPointCloud);
            // The individual point-cloud option is enabled only while intensity output is checked;
            // this line is skipped while the flag is raised.
            checkIndividualPtCloud.Enabled = outputIntensityPointCloud.Checked;
        }
        private void HandleIndividualPointCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            // Stored as a flag on the setting, not as an output type, so it does not count towards
            // the output-type check in IsInvalidSetting.
            _selectedSetting.OutputIndividualPointCloud = checkIndividualPtCloud.Checked;
        }
        private void HandleMagarigataCheckStateChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            if (outputCrossSection.Checked)
                _selectedSetting.AddOutputType(OutputObjectType.Cross_Section);
            else
                _selectedSetting.RemoveOutputType(OutputObjectType.Cross_Section);
        }
        private void HandleSlopeCrossSectionCheckStateChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            if (outputSlopeCrossSection.Checked)
                _selectedSetting.AddOutputType(OutputObjectType.SlopeCrossSection);
            else
                _selectedSetting.RemoveOutputType(OutputObjectType.SlopeCrossSection);
        }
        private void HandleTsurekanCheckStateChanged(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            if (outputTSyurekan.Checked)
                _selectedSetting.AddOutputType(OutputObjectType.IntensityContour);
            else
                _selectedSetting.RemoveOutputType(OutputObjectType.IntensityContour);
        }
        /// <summary>
        /// Bound to selectDesign's CheckStateChanged; a user click on a three-state box can leave
        /// it Indeterminate, which the block below turns into a real checked or unchecked state.
        /// </summary>
        private void HandleCheckStateChanged_SelectYohazu(object sender, EventArgs e)
        {
            if (_ignoreControlEvent)
                return;

            _ignoreControlEvent = true;
            if (selectDesign.CheckState == CheckState.Indeterminate)
            {
                // An Indeterminate click becomes "uncheck both" when Denchu default was checked,
                // and "check both" otherwise.
                if (outputDenchuDefault.Checked)
                    selectDesign.Checked = false;
                else
                    selectDesign.Checked = true;
            }
            bool checkedState = selectDesign.Checked;

            // These assignments fire the Denchu CheckedChanged handlers, which return because the
            // flag is raised, so the output types are updated explicitly below.
            outputDenchuDefault.Checked = checkedState;
            outputDenchuForwardRef.Checked = checkedState;
            if (_selectedSetting != null)
            {
                if (checkedState)
                {
                    _selectedSetting.AddOutputType(OutputObjectType.DenchuDefault);
                    _selectedSetting.AddOutputType(OutputObjectType.DenchuForwardReference);
                }
                else
                {
                    _selectedSetting.RemoveOutputType(OutputObjectType.DenchuDefault);
                    _selectedSetting.RemoveOutputType(OutputObjectType.DenchuForwardReference);
                }
            }
            _ignoreControlEvent = false;
        }
        /// <summary>
        /// Check all output object types to set CheckState for All Select checkbox in OutputType group.
        /// </summary>
        private void HandleCheckedChanged_AllSelect(object sender, EventArgs e)
        {
            // The same scheme as HandleCheckStateChanged_SelectYohazu, applied to the elevation
            // grid, LP cloud and ARRI point boxes.
            if (_ignoreControlEvent)
                return;
            _ignoreControlEvent = true;

            // to clear indeterminate state
            if (selectOutputType.CheckState == CheckState.Indeterminate)
            {
                // Indeterminate is resolved from the elevation grid box alone: when it is checked,
                // all three are unchecked, otherwise all three are checked.
                if (outputIndividualElevationGrid.Checked)
                    selectOutputType.Checked = false;
                else
                    selectOutputType.Checked = true;
            }
            bool checkedState = selectOutputType.Checked; // toggle
            // With the flag raised, SetOutputObjectType returns at once for each of these, so the
            // setting is changed in the block below instead.
            outputIndividualElevationGrid.Checked = checkedState;
            outputLPCloud.Checked = checkedState;
            outputARRIPoint.Checked = checkedState;

            if (_selectedSetting != null)
            {
                if (checkedState)
                {
                    _selectedSetting.AddOutputType(OutputObjectType.IndividualElevationGrid);
                    _selectedSetting.AddOutputType(OutputObjectType.IndependentLpPointCloud);
                    _selectedSetting.AddOutputType(OutputObjectType.ArrinodePoint);
                }
                else
                {
                    _selectedSetting.RemoveOutputType(OutputObjectType.IndividualElevationGrid);
                    _selectedSetting.RemoveOutputType(OutputObjectType.IndependentLpPointCloud);
                    _selectedSetting.RemoveOutputType(OutputObjectType.ArrinodePoint);
                }
            }

            _ignoreControlEvent = false;
        }
        /// <summary>
        /// Validation handle for Setting interval text input
        /// </summary>
        private void HandlePixelValidated(Object sender, ValueChangedEventArgs e)
        {
            // The error is cleared before the guard, so a stale error goes away even when the
            // value is not applied.
            errorProvider.SetError(distancePixel, "");

            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            // NaN or a value of zero or less shows an error and leaves the setting's previous
            // value in place.
            if( Double.IsNaN(distancePixel.Distance))
            {
                errorProvider.SetError(distancePixel, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidPixel);
            }
            else if (distancePixel.Distance <= 0.0)
            {
                errorProvider.SetError(distancePixel, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidPixel);
            }
            else
            {
                // This field's value goes to CrossSectionStationInterval.
                _selectedSetting.CrossSectionStationInterval = distancePixel.Distance;
            }
        }
        /// <summary>
        /// Validation handle for Pixel input
        /// </summary>
        private void HandleDistanceValidated(Object sender, ValueChangedEventArgs e)
        {
            // Same checks as HandlePixelValidated, applied to distanceLPDensity.
            errorProvider.SetError(distanceLPDensity, "");

            if (_ignoreControlEvent || _selectedSetting == null)
                return;
            if(Double.IsNaN(distanceLPDensity.Distance))
            {
                errorProvider.SetError(distanceLPDensity, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidPixel);
            }
            else
            {
                if (distanceLPDensity.Distance <= 0.0)
                {
                    errorProvider.SetError(distanceLPDensity, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidPixel);
                }
                else
                {
                    // This field's value goes to PixelSize.
                    _selectedSetting.PixelSize = distanceLPDensity.Distance;
                }
            }
        }        
        /// <summary>
        /// Add filter letters for for layer filter list.
        /// Then update current setting's layer filter data.
        /// </summary>
        private void AddFilter(object sender, EventArgs e)
        {
            errorProvider.SetError(textFilter, "");
            string newFilter = textFilter.Text;
            if (string.IsNullOrEmpty(newFilter))
            {
                errorProvider.SetError(textFilter, StrongTypedStringTable.ExportDorsatraSettingsDialog_EnterFilterText);
                return;
            }

            var currentSetting = _selectedSetting;
            // The duplicate check is ordinal and case-sensitive and compares only against the
            // selected setting's filters; with no setting selected, the text goes into the list
            // box only.
            if (currentSetting != null && currentSetting.LayerFilter.Any(a => string.Equals(a, newFilter)))
            {
                errorProvider.SetError(textFilter, StrongTypedStringTable.ExportDorsatraSettingsDialog_FilterIsDuplicate);
                return;
            }

            int index = listFilter.Items.Add(newFilter);
            // Selects the item just added, so an immediate Remove acts on it.
            listFilter.SelectedIndex = index;

            if (currentSetting != null)
                currentSetting.AddLayerFilter(newFilter);

            // Clearing the text box only after a successful add leaves rejected text in place for
            // correction.
            textFilter.Text = string.Empty;
        }
        /// <summary>
        /// Remove the selected filter from the filter list and current setting data.
        /// </summary>
        private void RemoveFilter(object sender, EventArgs e)
        {
            string filter = listFilter.SelectedItem as string;
            if (filter != null)
            {
                int index = listFilter.SelectedIndex;

                listFilter.Items.Remove(filter);

                if (_selectedSetting != null)
                    _selectedSetting.RemoveLayerFilter(filter);

                // Keeps the selection at the same position, or the previous one when the last item
                // was removed; for example, removing index 2 of [a, b, c] selects index 1, and
                // removing the only item sets -1, which clears the selection.
                if (index == listFilter.Items.Count)
                    index -= 1;

                listFilter.SelectedIndex = index;
            }
        }
        /// <summary>
        /// When a cell is clicked, start edit and get focus.
        /// </summary>
        private void SettingsGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Wired to CellClick, so a single click opens the name cell for editing.
            int rowIndex = e.RowIndex;

            // Header clicks have a row index of -1 and are ignored, as are protected rows.
            if (rowIndex < 0 || rowIndex >= settings.Count() || settings[rowIndex].Protected)
                return; // default setting item can not be modified

            int columnIndex = e.ColumnIndex;
            settingsGrid.CurrentCell = settingsGrid[columnIndex, rowIndex];
            settingsGrid.BeginEdit(false);
        }
        /// <summary>
        /// Ask users to select a setting file to import.
        /// </summary>
        private string SelectDefaultFolder()
        {
            // Shows an open-file dialog filtered by the settings file extension and returns the
            // chosen file's full path, or an empty string on cancel, which the import handler
            // treats as abort.
            OpenFileDialog selectDlg = new OpenFileDialog();
            selectDlg.Title = StrongTypedStringTable.ExportDorsatraSettingsDialog_ImportDialogTitle;
            selectDlg.Filter = string.Format(StrongTypedStringTable.ExportDorsatraSettingsDialog_DorsatraSettingFilter, ExportDorsatraSetting.FileExtention);
            selectDlg.InitialDirectory = SearchPath.DefaultProjectDataPath;

            if (selectDlg.ShowDialog(this) == DialogResult.OK)
            {
                return selectDlg.FileName;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Ask users to select a file to export settings
        /// </summary>
        /// <returns></returns>
        private string SelectDorsatraSettingFile()
        {
            // Save-file counterpart used by export; it proposes TemporarySettingFileName and
            // returns an empty string when cancelled.
            SaveFileDialog selectDlg = new SaveFileDialog();
            selectDlg.Title = StrongTypedStringTable.ExportDorsatraSettingsDialog_ExportDialogTitle;
            selectDlg.Filter = string.Format(StrongTypedStringTable.ExportDorsatraSettingsDialog_DorsatraSettingFilter, ExportDorsatraSetting.FileExtention);
            selectDlg.FileName = TemporarySettingFileName;
            selectDlg.InitialDirectory = SearchPath.DefaultProjectDataPath;
            if (selectDlg.ShowDialog(this) == DialogResult.OK)
            {
                return selectDlg.FileName;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Update settings grid, if current selected setting has been changed
        /// Such as protected set changed, settings are sorted.
        /// </summary>
        private void UpdateGrid()
        {
            // With no rows there is nothing to sort; this read can also set the current cell to
            // row 0.
            if (SelectedSettingIndex < 0)
                return;

            settingsGrid.SuspendLayout();

            // sort settings
            List<ExportDorsatraSetting> tempList = settings.ToList();
            // Sorting is done by clearing the bound list and re-adding items in name order, which
            // rebuilds the grid rows; callers raise _ignoreControlEvent so the CurrentCellChanged
            // events of the rebuild do not replace _selectedSetting.
            settings.Clear();
            // OrderBy with no comparer uses the default string comparison; the grid column is
            // NotSortable, so this is the only place rows are ordered.
            tempList.OrderBy(x => x.Name).ToList().ForEach(AddNewSetting);

            // update current pointer if needed
            var index = settings.IndexOf(_selectedSetting);
            if (index >= 0 && index < settings.Count)
            {
                settingsGrid.CurrentCell = settingsGrid[colDisplayName.DisplayIndex, index];
                settingsGrid.FirstDisplayedScrollingRowIndex = index;
            }

            settingsGrid.ResumeLayout();
        }
        /// <summary>
        /// Check if a setting is invalid
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private bool IsInvalidSetting(ExportDorsatraSetting x)
        {
            // A setting is invalid when it has no output types, or when it is in layer mode
            // (SelectUseLayer) with an empty filter list.
            return (x.SelectUseLayer && x.LayerFilter.Count == 0) ||
                      x.OutputObjectTypes.Count == 0;
        }
        #region Set Controls Values
        /// <summary>
        /// Update output type of current setting and the all-select check state.
        /// </summary>
        private void SetOutputObjectType(OutputObjectType objectType, bool modify)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            // modify is the checkbox's new Checked value: true adds the output type and false
            // removes it.
            if (modify)
            {
                _selectedSetting.AddOutputType(objectType);
            }
            else
            {
                _selectedSetting.RemoveOutputType(objectType);
            }
            // Raised before selectOutputType is changed so its CheckStateChanged handler does not
            // toggle all three boxes again.
            _ignoreControlEvent = true;

            // Check output type
            if (outputIndividualElevationGrid.Checked && outputLPCloud.Checked &&
                outputARRIPoint.Checked)
            {
                selectOutputType.Checked = true;
                selectOutputType.CheckState = CheckState.Checked;
            }
            else if (!outputIndividualElevationGrid.Checked && !outputLPCloud.Checked &&
                        !outputARRIPoint.Checked)
            {
                selectOutputType.Checked = false;
            }
            else
            {
                selectOutputType.CheckState = CheckState.Indeterminate;
            }
            _ignoreControlEvent = false;
        }
        /// <summary>
        /// Update output type of current setting and the design check state.
        /// </summary>
        private void SetOutputObjectTypeByStrategyTin(OutputObjectType objectType, bool modify)
        {
            // Same as SetOutputObjectType, but for the two Denchu boxes and selectDesign.
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            if (modify)
            {
                _selectedSetting.AddOutputType(objectType);
            }
            else
            {
                _selectedSetting.RemoveOutputType(objectType);
            }
            _ignoreControlEvent = true;

            // Check output type
            if (outputDenchuDefault.Checked && outputDenchuForwardRef.Checked)
            {
                selectDesign.Checked = true;
                selectDesign.CheckState = CheckState.Checked;
            }
            else if (!outputDenchuDefault.Checked && !outputDenchuForwardRef.Checked)
            {
                selectDesign.Checked = false;
            }
            else
            {
                selectDesign.CheckState = CheckState.Indeterminate;
            }
            _ignoreControlEvent = false;
        }
        /// <summary>
        /// New name for new added setting.
        /// </summary>
        private string GetNewSettingName()
        {
            // The name is a base plus a number, counting upward from the starting value until no
            // setting has that exact (case-sensitive) name.
            string baseName = string.Empty;
            int i = 1;
            // The base is the selected setting's name, or ExportDorsatraSetting.DefaultName when
            // nothing is selected.
            if (_selectedSetting != null)
            {
                var match = RegularExpression.Match(_selectedSetting.Name, @"_Copy(\d+)");
                int copyIndex;
                if (match.Success && int.TryParse(match.Value, out copyIndex))
                {
                    baseName = _selectedSetting.Name.Substring(0, _selectedSetting.Name.Length - match.Length);
                    i = copyIndex + 1;
                }
                else
                    baseName = _selectedSetting.Name;
            }
            else
                baseName = ExportDorsatraSetting.DefaultName;

            // For example, with base "Road" and "Road1" already present, "Road1" is taken and the
            // loop returns "Road2".
            string newName = baseName + (i++);

            while (settings.Any(a => string.Equals(a.Name, newName)))
            {
                newName = baseName + (i++);
            }

            return newName;
        }
        #endregion

        private void SettingsGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Protected rows get a read-only name cell each time they are formatted, so their
            // names cannot be edited in place.
            if (e.RowIndex >= 0 && e.RowIndex < settings.Count && settings[e.RowIndex].Protected)
            {
                if (e.ColumnIndex == colDisplayName.DisplayIndex)
                {
                    settingsGrid[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    // Tells the grid the value needs no further formatting.
                    e.FormattingApplied = true;
                }
            }
        }
        private void SettingsGridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only an edited (dirty) name cell in a real row is checked; other columns and
            // unchanged cells pass through.
            if (e.RowIndex < 0 || e.RowIndex >= settings.Count || e.ColumnIndex != colDisplayName.DisplayIndex ||
                !settingsGrid.IsCurrentCellDirty)
                return;

            // Display name changed
            string newName = e.FormattedValue as string;

            // validate new name before applying it to setting
            if (!SettingNameIsVaidAndUnique(newName, e.RowIndex))
            {
                // Cancelling keeps the cell in edit mode and the old name on the setting until a
                // valid name is entered.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Apply the layer selection option to the current setting.
        /// </summary>
        private void SelectYohazuKikaku(object sender, EventArgs e)
        {
            if (_ignoreControlEvent || _selectedSetting == null)
                return;

            settingsGrid.SuspendLayout();

            _selectedSetting.SelectUseLayer = (selectDrawingLayer.Checked);

            settingsGrid.ResumeLayout();
        }

        /// <summary>
        /// Check that a new setting name is valid and unique
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool SettingNameIsVaidAndUnique(string newName, int index)
        {
            errorProvider.SetError(settingsGrid, "");

            // Order of checks: empty name, characters not allowed in file names
            // (Path.GetInvalidFileNameChars), then a name used on another row.
            if (string.IsNullOrEmpty(newName))
            {
                errorProvider.SetError(settingsGrid, StrongTypedStringTable.ExportDorsatraSettingsDialog_SettingNameIsEmpty);
                return false;
            }

            if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                errorProvider.SetError(settingsGrid, StrongTypedStringTable.ExportDorsatraSettingsDialog_SettingNameHasInvalidChar);
                return false;
            }

            // Check duplicate name in list.
            var tempSetting = settings.Select((value, i) => new { Value = value, Index = i }).FirstOrDefault(item => item.Value.Name == newName);
            int duplicateExistIndex = (tempSetting != null) ? tempSetting.Index : -1;
            if (duplicateExistIndex >= 0 && index != duplicateExistIndex)
            {
                errorProvider.SetError(settingsGrid, StrongTypedStringTable.ExportDorsatraSettingsDialog_InvalidName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Add a setting to the settings list.
        /// </summary>
        /// <param name="a">The added item</param>
        private void AddNewSetting(ExportDorsatraSetting a)
        {
            settings.Add(a);
        }

        /// <summary>
        /// Disposes the designer container and its components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and wires the controls; the name column binds to the setting's Name property and
        /// is not sortable, the grid lets users neither add nor delete rows, and selectOutputType
        /// and selectDesign are three-state boxes on CheckStateChanged while the other checkboxes
        /// use CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDorsatraSettingsDialog));
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.outputIndividualElevationGrid = new System.Windows.Forms.CheckBox();
            this.outputLPCloud = new System.Windows.Forms.CheckBox();
            this.outputARRIPoint = new System.Windows.Forms.CheckBox();
            this.outputSlopeCrossSection = new System.Windows.Forms.CheckBox();
            this.outputDenchuDefault = new System.Windows.Forms.CheckBox();
            this.outputDenchuForwardRef = new System.Windows.Forms.CheckBox();
            this.outputCrossSection = new System.Windows.Forms.CheckBox();
            this.outputTypeGroup = new System.Windows.Forms.GroupBox();
            this.outputIntensityPointCloud = new System.Windows.Forms.CheckBox();
            this.outputTSyurekan = new System.Windows.Forms.CheckBox();
            this.selectDesign = new System.Windows.Forms.CheckBox();
            this.selectOutputType = new System.Windows.Forms.CheckBox();
            this.pixelSizeLabel = new System.Windows.Forms.Label();
            this.errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.distanceLPDensity = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.selectDrawingLayer = new System.Windows.Forms.RadioButton();
            this.selectAllLayers = new System.Windows.Forms.RadioButton();
            this.buttonFilterRemove = new System.Windows.Forms.Button();
            this.buttonFilterAdd = new System.Windows.Forms.Button();
            this.textFilter = new System.Windows.Forms.TextBox();
            this.filterTextLabel = new System.Windows.Forms.Label();
            this.filterListLabel = new System.Windows.Forms.Label();
            this.listFilter = new System.Windows.Forms.ListBox();
            this.importButton = new System.Windows.Forms.Button();
            this.settingsGroup = new System.Windows.Forms.GroupBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.layerFilterGroup = new System.Windows.Forms.GroupBox();
            this.crossSectionIntervalLabel = new System.Windows.Forms.Label();
            this.distancePixel = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.helpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            this.checkIndividualPtCloud = new System.Windows.Forms.CheckBox();
            this.settingsGrid = new System.Windows.Forms.DataGridView();
            this.outputTypeGroup.SuspendLayout();
            this.settingsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGrid)).BeginInit();
            this.layerFilterGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.DataPropertyName = "Name";
            this.colDisplayName.FillWeight = 100F;
            resources.ApplyResources(this.colDisplayName, "colDisplayName");
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddCommand);
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.HandleExportButton);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.HandleOkButton);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.HandleCancelButton);
            // 
            // outputIndividualElevationGrid
            // 
            resources.ApplyResources(this.outputIndividualElevationGrid, "outputIndividualElevationGrid");
            this.outputIndividualElevationGrid.Name = "outputIndividualElevationGrid";
            this.outputIndividualElevationGrid.UseVisualStyleBackColor = true;
            this.outputIndividualElevationGrid.CheckedChanged += new System.EventHandler(this.HandleElevationGridCheckStateChanged);
            // 
            // outputLPCloud
            // 
            resources.ApplyResources(this.outputLPCloud, "outputLPCloud");
            this.outputLPCloud.Name = "outputLPCloud";
            this.outputLPCloud.UseVisualStyleBackColor = true;
            this.outputLPCloud.CheckedChanged += new System.EventHandler(this.HandleLpCheckStateChanged);
            // 
            // outputARRIPoint
            // 
            resources.ApplyResources(this.outputARRIPoint, "outputARRIPoint");
            this.outputARRIPoint.Name = "outputARRIPoint";
            this.outputARRIPoint.UseVisualStyleBackColor = true;
            this.outputARRIPoint.CheckedChanged += new System.EventHandler(this.HandleArriPointCheckStateChanged);
            // 
            // outputSlopeCrossSection
            // 
            resources.ApplyResources(this.outputSlopeCrossSection, "outputSlopeCrossSection");
            this.outputSlopeCrossSection.Name = "outputSlopeCrossSection";
            this.outputSlopeCrossSection.UseVisualStyleBackColor = true;
            this.outputSlopeCrossSection.CheckedChanged += new System.EventHandler(this.HandleSlopeCrossSectionCheckStateChanged);
            // 
            // outputDenchuDefault
            // 
            resources.ApplyResources(this.outputDenchuDefault, "outputDenchuDefault");
            this.outputDenchuDefault.Name = "outputDenchuDefault";
            this.outputDenchuDefault.UseVisualStyleBackColor = true;
            this.outputDenchuDefault.CheckedChanged += new System.EventHandler(this.HandleDenchuDefaultCheckStateChanged);
            // 
            // outputDenchuForwardRef
            // 
            resources.ApplyResources(this.outputDenchuForwardRef, "outputDenchuForwardRef");
            this.outputDenchuForwardRef.Name = "outputDenchuForwardRef";
            this.outputDenchuForwardRef.UseVisualStyleBackColor = true;
            this.outputDenchuForwardRef.CheckedChanged += new System.EventHandler(this.HandleDenchuForwardRefCheckStateChanged);
            // 
            // outputCrossSection
            // 
            resources.ApplyResources(this.outputCrossSection, "outputCrossSection");
            this.outputCrossSection.Name = "outputCrossSection";
            this.outputCrossSection.UseVisualStyleBackColor = true;
            this.outputCrossSection.CheckedChanged += new System.EventHandler(this.HandleMagarigataCheckStateChanged);
            // 
            // outputTypeGroup
            // 
            resources.ApplyResources(this.outputTypeGroup, "outputTypeGroup");
            this.outputTypeGroup.BackColor = System.Drawing.Color.Transparent;
            this.outputTypeGroup.Controls.Add(this.checkIndividualPtCloud);
            this.outputTypeGroup.Controls.Add(this.outputIntensityPointCloud);
            this.outputTypeGroup.Controls.Add(this.outputTSyurekan);
            this.outputTypeGroup.Controls.Add(this.selectDesign);
            this.outputTypeGroup.Controls.Add(this.selectOutputType);
            this.outputTypeGroup.Controls.Add(this.outputIndividualElevationGrid);
            this.outputTypeGroup.Controls.Add(this.outputCrossSection);
            this.outputTypeGroup.Controls.Add(this.outputLPCloud);
            this.outputTypeGroup.Controls.Add(this.outputDenchuForwardRef);
            this.outputTypeGroup.Controls.Add(this.outputARRIPoint);
            this.outputTypeGroup.Controls.Add(this.outputDenchuDefault);
            this.outputTypeGroup.Controls.Add(this.outputSlopeCrossSection);
            this.outputTypeGroup.Name = "outputTypeGroup";
            this.outputTypeGroup.TabStop = false;
            // 
            // outputIntensityPointCloud
            // 
            resources.ApplyResources(this.outputIntensityPointCloud, "outputIntensityPointCloud");
            this.outputIntensityPointCloud.Name = "outputIntensityPointCloud";
            this.helpProvider.SetShowHelp(this.outputIntensityPointCloud, ((bool)(resources.GetObject("outputIntensityPointCloud.ShowHelp"))));
            this.outputIntensityPointCloud.UseVisualStyleBackColor = true;
            this.outputIntensityPointCloud.CheckedChanged += new System.EventHandler(this.HandleIntensityPCheckedChanged);
            // 
            // outputTSyurekan
            // 
            resources.ApplyResources(this.outputTSyurekan, "outputTSyurekan");
            this.outputTSyurekan.Name = "outputTSyurekan";
            this.helpProvider.SetShowHelp(this.outputTSyurekan, ((bool)(resources.GetObject("outputTSyurekan.ShowHelp"))));
            this.outputTSyurekan.UseVisualStyleBackColor = true;
            this.outputTSyurekan.CheckedChanged += new System.EventHandler(this.HandleTsurekanCheckStateChanged);
            // 
            // selectDesign
            // 
            resources.ApplyResources(this.selectDesign, "selectDesign");
            this.selectDesign.Name = "selectDesign";
            this.selectDesign.ThreeState = true;
            this.selectDesign.UseVisualStyleBackColor = true;
            this.selectDesign.CheckStateChanged += new System.EventHandler(this.HandleCheckStateChanged_SelectYohazu);
            // 
            // selectOutputType
            // 
            resources.ApplyResources(this.selectOutputType, "selectOutputType");
            this.selectOutputType.Name = "selectOutputType";
            this.selectOutputType.ThreeState = true;
            this.selectOutputType.UseVisualStyleBackColor = true;
            this.selectOutputType.CheckStateChanged += new System.EventHandler(this.HandleCheckedChanged_AllSelect);
            // 
            // pixelSizeLabel
            // 
            resources.ApplyResources(this.pixelSizeLabel, "pixelSizeLabel");
            this.pixelSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.pixelSizeLabel.Name = "pixelSizeLabel";
            // 
            // distanceLPDensity
            // 
            resources.ApplyResources(this.distanceLPDensity, "distanceLPDensity");
            this.distanceLPDensity.BackColor = System.Drawing.Color.Transparent;
            this.distanceLPDensity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.None;
            this.distanceLPDensity.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            this.distanceLPDensity.DistanceMin = 0D;
            this.distanceLPDensity.Name = "distanceLPDensity";
            this.distanceLPDensity.ShowCircleCursor = false;
            this.distanceLPDensity.StatusProvider = null;
            this.distanceLPDensity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.HandleDistanceValidated);
            // 
            // selectDrawingLayer
            // 
            resources.ApplyResources(this.selectDrawingLayer, "selectDrawingLayer");
            this.selectDrawingLayer.BackColor = System.Drawing.Color.Transparent;
            this.selectDrawingLayer.Name = "selectDrawingLayer";
            this.selectDrawingLayer.UseVisualStyleBackColor = false;
            this.selectDrawingLayer.CheckedChanged += new System.EventHandler(this.SelectYohazuKikaku);
            // 
            // selectAllLayers
            // 
            resources.ApplyResources(this.selectAllLayers, "selectAllLayers");
            this.selectAllLayers.BackColor = System.Drawing.Color.Transparent;
            this.selectAllLayers.Checked = true;
            this.selectAllLayers.Name = "selectAllLayers";
            this.selectAllLayers.TabStop = true;
            this.selectAllLayers.UseVisualStyleBackColor = false;
            this.selectAllLayers.CheckedChanged += new System.EventHandler(this.SelectYohazuKikaku);
            // 
            // buttonFilterRemove
            // 
            resources.ApplyResources(this.buttonFilterRemove, "buttonFilterRemove");
            this.buttonFilterRemove.Name = "buttonFilterRemove";
            this.buttonFilterRemove.UseVisualStyleBackColor = true;
            this.buttonFilterRemove.Click += new System.EventHandler(this.RemoveFilter);
            // 
            // buttonFilterAdd
            // 
            resources.ApplyResources(this.buttonFilterAdd, "buttonFilterAdd");
            this.buttonFilterAdd.Name = "buttonFilterAdd";
            this.buttonFilterAdd.UseVisualStyleBackColor = true;
            this.buttonFilterAdd.Click += new System.EventHandler(this.AddFilter);
            // 
            // textFilter
            // 
            resources.ApplyResources(this.textFilter, "textFilter");
            this.textFilter.Name = "textFilter";
            // 
            // filterTextLabel
            // 
            resources.ApplyResources(this.filterTextLabel, "filterTextLabel");
            this.filterTextLabel.Name = "filterTextLabel";
            // 
            // filterListLabel
            // 
            resources.ApplyResources(this.filterListLabel, "filterListLabel");
            this.filterListLabel.Name = "filterListLabel";
            // 
            // listFilter
            // 
            resources.ApplyResources(this.listFilter, "listFilter");
            this.listFilter.FormattingEnabled = true;
            this.listFilter.Name = "listFilter";
            // 
            // importButton
            // 
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.HandleImportButton);
            // 
            // settingsGroup
            // 
            resources.ApplyResources(this.settingsGroup, "settingsGroup");
            this.settingsGroup.Controls.Add(this.removeButton);
            this.settingsGroup.Controls.Add(this.settingsGrid);
            this.settingsGroup.Controls.Add(this.addButton);
            this.settingsGroup.Name = "settingsGroup";
            this.settingsGroup.TabStop = false;
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.RemoveCommand);
            // 
            // settingsGrid
            // 
            this.settingsGrid.AllowUserToAddRows = false;
            this.settingsGrid.AllowUserToDeleteRows = false;
            this.settingsGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.settingsGrid, "settingsGrid");
            this.settingsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.settingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.settingsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayName});
            this.settingsGrid.MultiSelect = false;
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.RowHeadersVisible = false;
            this.settingsGrid.RowTemplate.Height = 21;
            this.settingsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.settingsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SettingsGridCellContentClick);
            this.settingsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SettingsGridCellFormatting);
            this.settingsGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.SettingsGridCellValidating);
            this.settingsGrid.CurrentCellChanged += new System.EventHandler(this.SetControlValuesAfterSelectedSettingChanged);
            // 
            // layerFilterGroup
            // 
            resources.ApplyResources(this.layerFilterGroup, "layerFilterGroup");
            this.layerFilterGroup.Controls.Add(this.selectAllLayers);
            this.layerFilterGroup.Controls.Add(this.selectDrawingLayer);
            this.layerFilterGroup.Controls.Add(this.textFilter);
            this.layerFilterGroup.Controls.Add(this.filterTextLabel);
            this.layerFilterGroup.Controls.Add(this.filterListLabel);
            this.layerFilterGroup.Controls.Add(this.listFilter);
            this.layerFilterGroup.Controls.Add(this.buttonFilterAdd);
            this.layerFilterGroup.Controls.Add(this.buttonFilterRemove);
            this.layerFilterGroup.Name = "layerFilterGroup";
            this.layerFilterGroup.TabStop = false;
            // 
            // crossSectionIntervalLabel
            // 
            resources.ApplyResources(this.crossSectionIntervalLabel, "crossSectionIntervalLabel");
            this.crossSectionIntervalLabel.BackColor = System.Drawing.Color.Transparent;
            this.crossSectionIntervalLabel.Name = "crossSectionIntervalLabel";
            // 
            // distancePixel
            // 
            resources.ApplyResources(this.distancePixel, "distancePixel");
            this.distancePixel.BackColor = System.Drawing.Color.Transparent;
            this.distancePixel.CursorStyle = Brimeto.Sdk.UI.CursorStyle.None;
            this.distancePixel.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            this.distancePixel.DistanceMin = 0D;
            this.distancePixel.Name = "distancePixel";
            this.distancePixel.ShowCircleCursor = false;
            this.distancePixel.StatusProvider = null;
            this.distancePixel.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.HandlePixelValidated);
            // 
            // checkIndividualPtCloud
            // 
            resources.ApplyResources(this.checkIndividualPtCloud, "checkIndividualPtCloud");
            this.checkIndividualPtCloud.Name = "checkIndividualPtCloud";
            this.helpProvider.SetShowHelp(this.checkIndividualPtCloud, ((bool)(resources.GetObject("checkIndividualPtCloud.ShowHelp"))));
            this.checkIndividualPtCloud.UseVisualStyleBackColor = true;
            this.checkIndividualPtCloud.CheckedChanged += new System.EventHandler(this.HandleIndividualPointCloud_CheckedChanged);
            // 
            // ExportDorsatraSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.distancePixel);
            this.Controls.Add(this.crossSectionIntervalLabel);
            this.Controls.Add(this.layerFilterGroup);
            this.Controls.Add(this.settingsGroup);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.distanceLPDensity);
            this.Controls.Add(this.pixelSizeLabel);
            this.Controls.Add(this.outputTypeGroup);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.exportButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDorsatraSettingsDialog";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.outputTypeGroup.ResumeLayout(false);
            this.outputTypeGroup.PerformLayout();
            this.settingsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingsGrid)).EndInit();
            this.layerFilterGroup.ResumeLayout(false);
            this.layerFilterGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to settings; its only column is colDisplayName.
        /// </summary>
        private System.Windows.Forms.DataGridView settingsGrid;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox outputIndividualElevationGrid;
        private System.Windows.Forms.CheckBox outputLPCloud;
        private System.Windows.Forms.CheckBox outputARRIPoint;
        private System.Windows.Forms.CheckBox outputSlopeCrossSection;
        private System.Windows.Forms.CheckBox outputDenchuDefault;
        private System.Windows.Forms.CheckBox outputDenchuForwardRef;
        private System.Windows.Forms.CheckBox outputCrossSection;
        private System.Windows.Forms.GroupBox outputTypeGroup;
        private System.Windows.Forms.Label pixelSizeLabel;
        /// <summary>
        /// Tri-state select-all box for the elevation grid, LP cloud and ARRI point outputs.
        /// </summary>
        private System.Windows.Forms.CheckBox selectOutputType;
        /// <summary>
        /// Used through SetError to show validation messages beside the grid, the filter text box
        /// and the distance fields.
        /// </summary>
        private Brimeto.Vce.UI.Controls.StatusProvider errorProvider;
        /// <summary>
        /// Tri-state box that checks or unchecks both Denchu outputs together.
        /// </summary>
        private System.Windows.Forms.CheckBox selectDesign;
        /// <summary>
        /// Its value becomes the selected setting's PixelSize.
        /// </summary>
        private Brimeto.Vce.UI.Controls.DistanceEdit distanceLPDensity;
        private System.Windows.Forms.RadioButton selectDrawingLayer;
        private System.Windows.Forms.RadioButton selectAllLayers;
        private System.Windows.Forms.Button buttonFilterRemove;
        private System.Windows.Forms.Button buttonFilterAdd;
        private System.Windows.Forms.TextBox textFilter;
        private System.Windows.Forms.Label filterTextLabel;
        private System.Windows.Forms.Label filterListLabel;
        /// <summary>
        /// Shows the selected setting's layer filters; AddFilter and RemoveFilter update it
        /// together with the setting.
        /// </summary>
        private System.Windows.Forms.ListBox listFilter;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.GroupBox settingsGroup;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.GroupBox layerFilterGroup;
        /// <summary>
        /// Its DisplayIndex is used throughout as the column index when setting CurrentCell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.Label crossSectionIntervalLabel;
        /// <summary>
        /// Its value becomes the selected setting's CrossSectionStationInterval.
        /// </summary>
        private Brimeto.Vce.UI.Controls.DistanceEdit distancePixel;
        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider helpProvider;
        private System.Windows.Forms.CheckBox outputIntensityPointCloud;
        private System.Windows.Forms.CheckBox outputTSyurekan;
        /// <summary>
        /// Enabled only while intensity point-cloud output is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkIndividualPtCloud;
    }
}
