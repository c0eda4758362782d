/*
 * Keeps a linestring-from-point-cloud command panel in step with the model, the units and the
 * user's input. The model and unit handlers are attached and detached as a set by
 * RegisterModelEvents and UnregisterModelEvents, with a flag guarding against doing either twice.
 * Most handlers first check allowUpdateUi and clear it while they change the grid, the layer list
 * or the view, so that events raised by those changes return early. The state they share is
 * linestringIndex, extractedPoints, the picked location and the mouse position. That state feeds
 * CreatePointLine, CreateViaSelectCenterLine and CalculateDisplayImpl.
 */
namespace GARTEBEX.UI.Commands
{
    using GARTEBEX.UI.Commands.TargetExtraction;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinExplorerBar;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.TemporaryGraphics;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.HoopsControls;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vce.Units;

    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        #region Events

        private void RegisterModelEvents()
        {
            // The flag stops a second call from adding each handler again, which would make every
            // event run the handler twice.
            if (!this.registeredModelEvent)
            {
                // These handlers are added to events reached through type names, so until they are
                // removed the event sources hold a reference to this panel.
                ModelEvents.EntityAdded += this.ModelEvents_EntityAdded;
                ModelEvents.EntityDeleting += ModelEvents_EntityDeleting;
                ((Coordinate)this.project.Units.Coordinate).UnitChangeEvent += Coordinate_UnitChangeEvent;
                BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += Form_MdiChildActivate;
                ModelEvents.EntityEdited += ModelEvents_EntityEdited;
                this.registeredModelEvent = true;
            }
        }

        private void UnregisterModelEvents()
        {
            // Only removes handlers when they were added, so calling this twice, or before
            // registering, does nothing.
            if (this.registeredModelEvent)
            {
                ModelEvents.EntityAdded -= this.ModelEvents_EntityAdded;
                ((Coordinate)this.project.Units.Coordinate).UnitChangeEvent -= Coordinate_UnitChangeEvent;
                BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= Form_MdiChildActivate;
                ModelEvents.EntityEdited -= ModelEvents_EntityEdited;
                ModelEvents.EntityDeleting -= ModelEvents_EntityDeleting;
                this.registeredModelEvent = false;
            }
        }

        private void ModelEvents_EntityAdded(object sender, EntityEventArgs e)
        {
            // Only runs while no search container is chosen yet (0), so the first layer group
            // added to the model becomes the container and later additions leave the choice alone.
            if (this.allowUpdateUi && this.intervalPicker.SearchContainer == 0)
            {
                // The lookup yields null for anything that is not a LayerGroupCollection, so other
                // added entities are ignored.
                var group = this.project.Concordance.Lookup(e.EntitySerialNumber) as LayerGroupCollection;
                if (group != null)
                {
                    this.intervalPicker.SearchContainer = group.SerialNumber;
                    this.LoadLayers();
                }
            }
        }

        private void ModelEvents_EntityEdited(object sender, EntityEventArgs e)
        {
            // Serial number 0 marks no entity, so such edits are skipped.
            if (!this.allowUpdateUi || e.EntitySerialNumber == 0)
            {
                return;
            }

            // When the edited entity is the linestring this command made, the point line is
            // rebuilt with updates off, so edits raised by the rebuild do not re-enter this
            // handler.
            if (this.linestringIndex != 0 && e.EntitySerialNumber == this.linestringIndex)
            {
                this.allowUpdateUi = false;
                this.CreatePointLine();
                this.allowUpdateUi = true;
            }
            else if (e.EntitySerialNumber == this.intervalPicker.SelectedSerialNumber() || this.project.Concordance.Lookup(e.EntitySerialNumber) is Layer)
            {
                // An edit to the selected group, or to any layer, can change which layers belong
                // to the group, so the layer list is reloaded.
                this.LoadLayers();
            }
        }

        private void ModelEvents_EntityDeleting(object sender, EntityEventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            // When the linestring this command made is about to be deleted, the index is reset to
            // 0 first, so later code no longer treats it as existing, and then the view selection
            // is restored.
            if (this.linestringIndex != 0 && e.EntitySerialNumber == this.linestringIndex)
            {
                this.linestringIndex = 0;
                this.allowUpdateUi = false;
                this.SelectLastViewBase(default(PickStep));
                this.allowUpdateUi = true;
            }
        }

        void Form_MdiChildActivate(object sender, EventArgs e)
        {
            this.ResetViewHighlight();
        }

        void Coordinate_UnitChangeEvent(object sender)
        {
            this.dataGridViewCoordinates.SuspendLayout();
            var coordinate = this.project.Units.Coordinate as Coordinate;
            int numberOfCoordinate = 0, numberOfHeight = 0;
            // Puts the first coordinate column first for north-first orders and the second column
            // first for east-first orders, and only writes DisplayIndex when the order is wrong.
            // Other display types leave the columns as they are.
            switch (coordinate.DisplayType)
            {
                case CoordinateOrder.NEZ:
                case CoordinateOrder.NE:

                    if (this.clmCoordinateA.DisplayIndex != 0)
                    {
                        this.clmCoordinateA.DisplayIndex = 0;
                        this.clmCoordinateB.DisplayIndex = 1;
                    }
                    break;
                case CoordinateOrder.ZNE:
                case CoordinateOrder.EN:
                    if (this.clmCoordinateB.DisplayIndex != 0)
                    {
                        this.clmCoordinateA.DisplayIndex = 1;
                        this.clmCoordinateB.DisplayIndex = 0;
                    }
                    break;
                default:
                    break;
            }
            // Planar and height decimals are read separately, so the Z column can differ. For
            // example, 3 decimals gives the format "N3", which shows 1234.5678 as 1,234.568 with
            // the current culture's separators.
            numberOfCoordinate = coordinate.NumberOfDecimals(this.project, CoordinateOrder.NE);
            numberOfHeight = coordinate.Find(CoordinateType.Height).NumberOfDecimals;
            this.clmCoordinateA.DefaultCellStyle.Format = "N" + numberOfCoordinate.ToString();
            this.clmZ.DefaultCellStyle.Format = "N" + numberOfHeight.ToString();
            this.clmCoordinateB.DefaultCellStyle.Format = "N" + numberOfCoordinate.ToString();
            this.dataGridViewCoordinates.ResumeLayout();
        }
        #endregion

        #region Control events
        private void expandableGroup_GroupExpanding(object sender, CancelableGroupEventArgs e)
        {
            // Expansion is cancelled unless the expansion indicator is set to True, so groups left
            // at the default or set to False cannot be opened.
            e.Cancel = e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True;
        }
        #endregion

        #region Event handler
        private void EditPoint_GotFocus(object sender, EventArgs e)
        {
            // Focusing the point editor starts over: any linestring built so far is cleared, the
            // index is reset and the view selection is restored, all with updates off.
            this.allowUpdateUi = false;

            if (this.extractedPoints.Count > 1 || this.linestringIndex != 0)
            {
                this.ClearLinestring();
            }

            this.linestringIndex = 0;
            this.SelectLastViewBase(default(PickStep));
            this.editPoint.Clear();
            this.editPoint.Focus();
            this.allowUpdateUi = true;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Updates stay off because the panel is closing. The linestring is cleared, with no
            // prompt, when more than one point was extracted or a linestring exists.
            this.allowUpdateUi = false;

            if (this.extractedPoints.Count > 1 || this.linestringIndex != 0)
            {
                this.ClearLinestring();
            }

            this.CloseCommand();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            this.allowUpdateUi = false;

            // A lone extracted point counts only when a linestring also exists. Yes clears the
            // linestring and closes, No closes and keeps it, and Cancel turns updates back on and
            // leaves the panel open.
            if (this.extractedPoints.Count > 1 || (this.extractedPoints.Any() && this.linestringIndex != 0))
            {
                DialogResult dialogResult = VceMessageBox.Show(this, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ConfrimCloseCommand, this.Command.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    this.ClearLinestring();
                }

                if (dialogResult == DialogResult.Cancel)
                {
                    this.allowUpdateUi = true;
                    return;
                }
            }

            this.CloseCommand();
        }

        private void OnIntervalPickerEntityPicked(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            this.allowUpdateUi = false;
            this.errorProvider1.SetWarning(this.intervalPicker, "");
            this.LoadLayers();
            this.allowUpdateUi = true;
        }

        /// <summary>
        /// When no group is picked (0), the layer list gets group 0. Otherwise the project's layers
        /// are scanned for one in the picked group. The first match sets the group and stops the
        /// scan, and if none matches the picker shows a warning. Both paths try to keep the
        /// previous layer selection.
        /// </summary>
        private void LoadLayers()
        {
            uint selectedId = 0, selectGroupLayerId = 0;
            // The warning is cleared first, so one from an earlier group does not stay when the
            // new group has layers.
            this.errorProvider1.SetWarning(this.intervalPicker, "");
            selectedId = this.intervalPicker.SelectedSerialNumber();
            selectGroupLayerId = this.mLayers.SelectedSerialNumber();

            if (selectedId == 0)
            {
                this.mLayers.LayerGroupSerial = selectedId;
                this.mLayers.SelectBySerialNumber(selectGroupLayerId, this.project);
            }
            else
            {
                IMemberManagement layerInManager = this.project.GetMemberContainer(MandatoryContainers.Layers);
                var hasLayer = false;
                foreach (var layer in layerInManager)
                {
                    var layer0 = layer as Brimeto.Vce.Core.Components.Layer;
                    if (layer0 != null && layer0.LayerGroupSerial == selectedId)
                    {
                        this.mLayers.LayerGroupSerial = selectedId;
                        hasLayer = true;
                        this.mLayers.SelectBySerialNumber(selectGroupLayerId, this.project);
                        break;
                    }
                }

                if (!hasLayer)
                {
                    this.errorProvider1.SetWarning(this.intervalPicker, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_GroupHasNoLayer);
                }
            }
        }

        private void mLayers_TextBoxFocus(object sender, EventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            // Clears the error on the lines control and sends focus back to the point editor.
            this.errorProvider1.SetError(lines, "");
            this.editPoint.Focus();
        }

        private void rdPoint_CheckedChanged(object sender, EventArgs e)

        {
            // The feet offset trackbar is enabled only when point mode is off. Options_Changed is
            // called directly so the display is recomputed as if an option had changed.
            trbFeetOffset.Enabled = !this.rdPoint.Checked;
            this.Options_Changed(null, null);
            this.editPoint.Focus();
        }

        private void Options_Changed(object sender, EventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            // The grid layout is suspended while it is refilled, then the center line and the view
            // highlight are rebuilt from the new options.
            this.allowUpdateUi = false;
            this.dataGridViewCoordinates.SuspendLayout();
            this.UpdateCoordinatesGrid();
            this.dataGridViewCoordinates.ResumeLayout();
            this.CreateViaSelectCenterLine();
            this.ResetViewHighlight();
            this.allowUpdateUi = true;
        }

        private void cmbPickMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            var item = this.cmbPickMode.SelectedItem as PickModeItem;
            // A selected item that is not a PickModeItem, or no selection at all, falls back to
            // the default pick mode.
            this.pickMode = item == null ? default(PointCloudPickMode) : item.Mode;
            this.editPoint.Focus();
        }

        private void Controls_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            // Any new input discards the last picked location and mouse position, so the stale
            // pick cannot be reused.
            this.picketLocation = Point3D.Undefined;
            this.mousePointLocation = Point.Empty;
            this.errorProvider1.SetError(this.editPoint, "");

            // With incomplete input, nothing is calculated. In move-related-to-point mode the last
            // view is still selected again, so the view keeps matching the panel.
            if (this.IsInputIncomplete(this.editPoint))
            {
                if (this.isMoveRelatedToPoint)
                {
                    this.allowUpdateUi = false;
                    this.SelectLastViewBase(this.lastSelectedViewBase);
                    this.allowUpdateUi = true;
                }

                return;
            }

            this.allowUpdateUi = false;
            WorldViewTransientGraphics transientGraphics = WorldViewTransientGraphics.Instance(this.project);
            // Transient graphics are paused while the display is calculated, and the finally block
            // makes sure they are unpaused even if the calculation throws.
            try
            {
                transientGraphics.Pause();
                transientGraphics.Invalidate(false);
                this.CalculateDisplayImpl();
            }
            finally
            {
                transientGraphics.Unpause();
            }

            // In move-related-to-point mode only the last view is selected again; otherwise the
            // center line and highlight are rebuilt from the new values.
            if (this.isMoveRelatedToPoint)
            {
                this.SelectLastViewBase(this.lastSelectedViewBase);
            }
            else
            {
                this.CreateViaSelectCenterLine();
                this.ResetViewHighlight();
            }

            this.allowUpdateUi = true;
            this.editPoint.Focus();
        }

        private void ViewBase_MouseMove(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor a, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter b)
        {
            if (!this.allowUpdateUi)
            {
                return;
            }

            // Records the cursor position so it can be converted to a project location.
            this.mousePointLocation = new Point(b.X, b.Y);

            var viewBase = a as ViewBase;

            if (viewBase != null)
            {
                // Face selection is forced on only for this pick, and the previous setting is put
                // back straight after. If the view is not a ViewBase, picketLocation keeps its
                // previous value.
                var selectPolygonsByFace = InputSettings.SelectPolygonsByFace;
                InputSettings.SelectPolygonsByFace = true;
                this.picketLocation = viewBase.PickLocation(this.mousePointLocation);
                InputSettings.SelectPolygonsByFace = selectPolygonsByFace;
            }

            // When the pick finds nothing, the screen point is converted to project coordinates:
            // first as a planar projection, otherwise as a 3D view. For any other view type the
            // location stays undefined.
            if (this.picketLocation.IsUndefined)
            {
                var planarView = a as I2DProjection;

                if (planarView != null)
                {
                    this.picketLocation = planarView.ConvertPageToProject(new Point3D(b.X, b.Y));
                }
                else
                {
                    var viewHoop = a as Hoops3dView;
                    if (viewHoop != null)
                    {
                        this.picketLocation = viewHoop.ConvertPageToProject(new Point3D(b.X, b.Y));
                    }
                }
            }
        }
        #endregion
    }
}
