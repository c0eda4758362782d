/*
 * Saves the dialog's choices into project-level construction command settings and handles the
 * dialog's events: numeric edits, radio buttons, a collapsible-group event, a check box, and the
 * OK and Cancel buttons. Most handlers first check the shared _busy flag and return without acting
 * while it is set. Radio-button changes post a control-state refresh to run after the current
 * event finishes. OK validates first and builds the figures only if that check passes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        /// <summary>
        /// Copies the current state of the controls into the project's
        /// ConstructionCommandsSettings, one entry per control, each under a key returned by
        /// GetString. Nothing is written when there is no project or no settings object for it.
        /// Each radio button is stored as its own boolean, not as one choice value. Layer and
        /// text-style pickers are stored as the serial number from SelectedSerialNumber, and
        /// numeric edits are stored as doubles.
        /// </summary>
        private void SetSettings()
        {
            if (this._project != null)
            {
                ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this._project);
                if (constructionCommandsSettings != null)
                {
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61322), this.line3DRadioButton.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(58648), this.lineAcrossSurfacesRadioButton.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59297), this.twoPointsRadioButton.Checked);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57647), this.gridEntityAndLayer1.GetSettingString());
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60469), this.gridEntityAndLayer2.GetSettingString());
                    // Stores whether this explorer-bar group is expanded, looking the group up by
                    // a key from GetString.
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60458), this.explorerBar.Groups[CreateSurfaceCrossSectionFiguresCmdUI.GetString(61052)].Expanded);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62175), this.distanceEdit1.Distance);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63724), this.trueColorCheckBox.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63593), this.hatchPointsRadioButton.Checked);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60661), this.hatchSizeEdit.Distance);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(58539), this.hatchBoundaryLayerCheckBox.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61475), this.hatchBoundaryLayer.SelectedSerialNumber());
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60094), this.scaleEdit.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61026), this.verticalExaggerationEdit.Value);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59696), this.explorerBar.Groups[CreateSurfaceCrossSectionFiguresCmdUI.GetString(59693)].Expanded);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61651), this.nameBothEndsRadioButton.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63409), this.existingNameRadioButton.Checked);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57417), this.lineNameTextBox.Text);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60288), this.nameBothEndsTextBox.Text);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59829), this.verticalRulerPitchEdit.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59144), this.verticalRulerIntervalEdit.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57819), this.horizontalRulerPitchEdit.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62105), this.horizontalRulerIntervalEdit.Value);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63412), this.titleLayer.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61150), this.titleTextStyle.SelectedSerialNumber());
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57946), this.shortenNoTextRulerCheckBox.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57583), this.rulerLayer.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60618), this.rulerTextStyle.SelectedSerialNumber());
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61796), this.createOnPlanViewCheckBox.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62876), this.figureLayer.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60788), this.figureTextStyle.SelectedSerialNumber());
                }
            }
        }

        /// <summary>
        /// Runs the numeric error check on the edit that raised the event. If the sender is not a
        /// NumericEdit, the cast yields null, and that null is what gets passed to the check.
        /// </summary>
        private void ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this._busy)
            {
                return;
            }
            NumericEdit nEdit = sender as NumericEdit;
            this.HasNumericValueError(nEdit);
        }

        /// <summary>
        /// Each name text box is editable only while its own radio button is checked. The
        /// existing-name option has no text box of its own here.
        /// </summary>
        private void UpdateFromTextBoxFilenames()
        {
            this.lineNameTextBox.Enabled = this.lineNameRadioButton.Checked;
            this.nameBothEndsTextBox.Enabled = this.nameBothEndsRadioButton.Checked;
        }

        /// <summary>
        /// Cancels the group event unless the group's ShowExpansionIndicator is explicitly True, so
        /// both Default and False cancel it.
        /// </summary>
        private void OnAppliedQuantityChanged(object sender, CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // The button stays disabled while validation and figure creation run, so a second
            // click cannot start another run meanwhile.
            this.Ok.Enabled = false;
            if (this.IsLegalForOk())
            {
                this.CreateFigures();
            }
            this.Ok.Enabled = true;
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Shared handler for the dialog's radio buttons.
        /// </summary>
        private void RadioButtonEvents(object sender, EventArgs e)
        {
            if (this._busy)
            {
                return;
            }
            RadioButton rb = sender as RadioButton;
            // A checked change fires both for the button being cleared and for the one being set.
            // Only the newly checked button triggers the input-mode change, so it runs once per
            // switch.
            if (rb != null && rb.Checked)
            {
                this.OnInputModeChanged();
            }
            // BeginInvoke needs a window handle, so the refresh is posted only once the handle
            // exists. It then runs after this event returns, when every button in the group has
            // settled.
            if (base.IsHandleCreated)
            {
                base.BeginInvoke(new MethodInvoker(this.UpdateControlStates));
            }
        }

        private void OnUseReport(object sender, EventArgs e)
        {
            if (this._busy)
            {
                return;
            }
            this.UpdateFromUseReport();
        }

        /// <summary>
        /// The figure layer and figure text-style pickers are usable only while the
        /// create-on-plan-view box is checked.
        /// </summary>
        private void UpdateFromUseReport()
        {
            bool useReport = this.createOnPlanViewCheckBox.Checked;
            this.figureLayer.Enabled = useReport;
            this.figureTextStyle.Enabled = useReport;
        }

        /// <summary>
        /// True when the second entity grid has at least one selected entity. The first grid is not
        /// consulted.
        /// </summary>
        private bool AnyEntityProvided()
        {
            return this.gridEntityAndLayer2.GetSelectedEntities().Any<ISnapIn>();
        }

        private void OnSampleInterval(object sender, ValueChangedEventArgs e)
        {
            if (this._busy)
            {
                return;
            }
            // If the height cannot be updated from the range, focus moves to the origin coordinate
            // edit.
            if (!this.UpdateHeightFromRange())
            {
                this.originCoordinateEdit.Focus();
            }
        }

        private void OnBeginCenterline(object sender, ValueChangedEventArgs e)
        {
            if (this._busy)
            {
                return;
            }
            // Because && short-circuits, the sample-interval update runs only when the centerline
            // update returns false. Focus moves to the origin coordinate edit only when both
            // return false.
            if (!this.UpdateFromBeginCenterline() && !this.UpdateFromSampleInterval())
            {
                this.originCoordinateEdit.Focus();
            }
        }
    }
}
