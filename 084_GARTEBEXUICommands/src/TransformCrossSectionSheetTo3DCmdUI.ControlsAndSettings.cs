/*
 * Fills the command's dialog from settings stored with the current project and copies the chosen
 * values into AutoDetectionSettings. InitializeControls sets up the explorer groups, checkboxes,
 * sheet picker and layer combo box, then calls LoadSettings, AttachEvents and ProjectOpenEvent in
 * that order. LoadSettings first restores the alignment side and then the auto-detection side;
 * each part returns early if there is no open project. SaveSettings writes the selection settings
 * and then the transformation settings.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Client.Scanning;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.PlanTemplates;
using Brimeto.Vce.UI.Reporter;

using Brimeto.Vce.ReportEngine;
using Brimeto.Sdk.Interfaces.Geometry;
using Brimeto.Sdk.Core.Units;
using Brimeto.Sdk.Interfaces.Core;


namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {
        /// <summary>
        /// Copies only the layer serial numbers and text prefixes from the controls; the scales,
        /// grid counts and margins are copied in LoadAutoDetectionSettings.
        /// </summary>
        private void UpdateAutoDetectionSettings()
        {
            AutoDetectionSettings.StationTextLayer = stationTextLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.CLLayer = centerLineLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.DLLayer = datumLineLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.DLTextLayer = datumLineTextLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.StationTextPrefix = stationPrefixTextBox.Text;
            AutoDetectionSettings.DLTextPrefix = datumLinePrefixTextBox.Text;
        }

        private void InitializeControls()
        {
            // suppressEvents stays true through all of the setup below and is cleared only as the
            // last step.
            suppressEvents = true;
            base.DisplayHighlightForEachSheet = true;

            // A stored true collapses the group, because the stored flag is negated before it is
            // applied.
            explorerBar.Groups[0].Expanded = !Brimeto.DiskIO.OptionsManager.GetBool("", false);
            explorerBar.Groups[1].Expanded = !Brimeto.DiskIO.OptionsManager.GetBool("", false);
            deletePreviousFiguresCheckBox.Checked = Brimeto.DiskIO.OptionsManager.GetBool("", true);
            transformCheckBox.Checked = Brimeto.DiskIO.OptionsManager.GetBool("", true);
            transformLabel.Text = string.Empty;

            // The combo box is bound to this new collection; LoadAlignmentSettings later searches
            // the combo box Items for a matching SerialNumber.
            entityNames = new Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameCollection();
            specifyLayerComboBox.DisplayMember = "";
            specifyLayerComboBox.ValueMember = "";
            specifyLayerComboBox.DataSource = entityNames;

            // The picker is limited to ProfileView entities and listens for model events,
            // including added entities; its new-command callback runs the create horizontal
            // alignment command.
            sheetPicker.SetEntityType(typeof(Brimeto.Vce.Alignment.ProfileView), false);
            sheetPicker.RegisteredForModelEventsExceptAdded = true;
            sheetPicker.RegisteredForEntityAdded = true;
            sheetPicker.NewCmdCallback = new Brimeto.Sdk.UI.NewCmdDelegate(Brimeto.Vce.UI.ConstructionCommands.CreateHorizontalAlignmentCmd.RunThisCmd);

            Brimeto.Vce.UI.Client.SelectionContextMenuHandler contextMenuHandler = new Brimeto.Vce.UI.Client.SelectionContextMenuHandler();
            contextMenuHandler.ExcludedCommands = "";
            alignmentSelection.ButtonContextMenu = contextMenuHandler;

            // Settings are loaded before AttachEvents, so handlers attached there are not called
            // for the values set while loading; ProjectOpenEvent still runs with suppressEvents
            // set.
            SetStatusText(string.Empty);
            LoadSettings();
            AttachEvents();
            ProjectOpenEvent();
            suppressEvents = false;
        }

        private void LoadSettings()
        {
            LoadAlignmentSettings();
            LoadAutoDetectionSettings();
        }

        private void LoadAlignmentSettings()
        {
            Brimeto.Vce.Core.Components.Project project = GetCurrentProject();
            if (project == null)
            {
                return;
            }

            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings settings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(project);

            // The stored serial number is tried first; if the picker then reports serial 0, the
            // first entity is selected instead.
            sheetPicker.SelectBySerialNumber(settings.GetUInt32("", 0u));
            uint alignmentSerialNumber = sheetPicker.SelectedSerialNumber();
            if (alignmentSerialNumber.Equals(0u))
            {
                sheetPicker.SelectFirstEntity();
            }

            // The as cast gives null when nothing is selected or the entity is not a ProfileView,
            // and FillVerticalAlignments receives that value as is.
            Brimeto.Vce.Alignment.ProfileView profileView = sheetPicker.SelectedEntity() as Brimeto.Vce.Alignment.ProfileView;
            FillVerticalAlignments(profileView);

            uint backgroundSerialNumber = settings.GetUInt32("");
            // The first item whose SerialNumber equals the stored background serial is selected;
            // if none matches, the combo box keeps its current selection.
            foreach (Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameDetail detail in specifyLayerComboBox.Items)
            {
                if (detail.SerialNumber == backgroundSerialNumber)
                {
                    specifyLayerComboBox.SelectedIndex = specifyLayerComboBox.Items.IndexOf(detail);
                    break;
                }
            }

            // Both radio buttons are set explicitly to opposite states, so exactly one is checked
            // whatever was stored; true selects transformModeRadioButton1.
            bool useProfileView = settings.GetBoolean("", true);
            transformModeRadioButton2.Checked = !useProfileView;
            transformModeRadioButton1.Checked = useProfileView;
            layerControl.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            LoadExistingMappedCrossSections();
        }

        private void LoadAutoDetectionSettings()
        {
            Brimeto.Vce.Core.Components.Project project = GetCurrentProject();
            if (project == null)
            {
                return;
            }

            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings settings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(project);

            // Each layer control falls back to the given default serial when no value is stored,
            // and it is resolved against the current project.
            stationTextLayerControl.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            stationPrefixTextBox.Text = settings.GetString("", StrongTypedStringTable.AutoDetectionSettings_Default_StationPrefix);
            centerLineLayerControl.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            datumLineLayerControl.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            datumLineTextLayerControl.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            datumLinePrefixTextBox.Text = settings.GetString("", StrongTypedStringTable.AutoDetectionSettings_Default_DatumLineTextPrefix);

            horizontalScaleEdit.Value = settings.GetDouble("", 1.0);
            verticalScaleEdit.Value = settings.GetDouble("", 1.0);
            columnCountEdit.Value = settings.GetInt32("", 1);
            rowCountEdit.Value = settings.GetInt32("", 1);

            // A stored true checks the individual-margin button and clears the evenly-spaced
            // button, and the reverse when false.
            bool useHorizontalRange = settings.GetBoolean("", true);
            marginIndividualRadioButton.Checked = useHorizontalRange;
            marginEvenlyRadioButton.Checked = !useHorizontalRange;
            marginEvenEdit.SetDistance(settings.GetDouble("", 0.0), project);
            marginBottomEdit.SetDistance(settings.GetDouble("", 0.0), project);
            marginRightEdit.SetDistance(settings.GetDouble("", 0.0), project);
            marginTopEdit.SetDistance(settings.GetDouble("", 0.0), project);
            marginLeftEdit.SetDistance(settings.GetDouble("", 0.0), project);

            // The values are read back from the controls rather than from settings, so
            // AutoDetectionSettings holds what the controls actually accepted; the numeric edit
            // values are converted to double and int for the scales and the column and row counts.
            AutoDetectionSettings.StationTextLayer = stationTextLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.StationTextPrefix = stationPrefixTextBox.Text;
            AutoDetectionSettings.CLLayer = centerLineLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.DLLayer = datumLineLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.DLTextPrefix = datumLinePrefixTextBox.Text;
            AutoDetectionSettings.DLTextLayer = datumLineTextLayerControl.SelectedSerialNumber();
            AutoDetectionSettings.HorizontalScale = System.Convert.ToDouble(horizontalScaleEdit.Value);
            AutoDetectionSettings.VerticalScale = System.Convert.ToDouble(verticalScaleEdit.Value);
            AutoDetectionSettings.NumOfColumn = System.Convert.ToInt32(columnCountEdit.Value);
            AutoDetectionSettings.NumOfRow = System.Convert.ToInt32(rowCountEdit.Value);

            // Applies the margins for the chosen mode, passing true when individual margins are
            // selected.
            UpdateSheetMargins(marginIndividualRadioButton.Checked);
        }

        private void SaveSettings()
        {
            // The selection settings are saved before the transformation settings.
            SaveSelectionSettings();
            SaveTransformationSettings();
        }
    }
}
