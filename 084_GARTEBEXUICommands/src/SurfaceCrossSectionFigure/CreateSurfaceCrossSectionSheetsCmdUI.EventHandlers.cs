/*
 * Keeps a grid of line entities, the sheet-area corners and the figure options in step with user
 * input, and redraws the sheet preview when they change. Each grid row stores an entity serial
 * number in its Tag, and _lineSet holds the same serials; the add, remove, click and entity-event
 * handlers update both together. Handlers that change the grid set _isLoaded for the duration of
 * the change, and most other handlers return at once while it is set, so nested grid events do not
 * recalculate or redraw mid-change. Option handlers redraw through RefreshPreview, some only when
 * the active view is a WorldView container or a HoopsSheetView.
 */
namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {
        /// <summary>
        /// Rewrites the file-name cell of the row tagged with the changed entity's serial, using
        /// its current IName.Name from the project's Concordance; untracked entities and entities
        /// without a name are ignored, and the loop stops at the first matching row.
        /// </summary>
        private void OnEntityChanged(object sender, Brimeto.Vce.Core.EntityEventArgs e)
        {
            if (!this._lineSet.Contains(e.EntitySerialNumber)) return;
            // A Concordance result that is not an IName gives a null name, which ends the handler
            // on the next line.
            string name = ((this._project.Concordance.Lookup(e.EntitySerialNumber) as Brimeto.Vce.Interfaces.SnapIn.IName) == null) ? null : ((Brimeto.Vce.Interfaces.SnapIn.IName)this._project.Concordance.Lookup(e.EntitySerialNumber)).Name;
            if (name == null) return;
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in ((System.Collections.IEnumerable)this.dataGridView1.Rows))
            {
                object tag = dataGridViewRow.Tag;
                // Rows whose Tag is not a boxed uint are skipped, since the unboxing cast below
                // needs an exact uint.
                if ((tag is uint))
                {
                    uint serial = (uint)tag;
                    this.dataGridView1.Refresh();
                    if (serial == e.EntitySerialNumber)
                    {
                        // The cell holds a NaturalSortText, the same value type OnAddClick writes,
                        // so every value in the column has one type.
                        dataGridViewRow.Cells[this.FileName_Value.Index].Value = new NaturalSortText(name);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Drops the row and the _lineSet entry for a removed entity, but only when the Concordance
        /// still yields a name for its serial; otherwise both are left in place.
        /// </summary>
        private void OnEntityRemoved(object sender, Brimeto.Vce.Core.EntityEventArgs e)
        {
            if (!this._lineSet.Contains(e.EntitySerialNumber)) return;
            string name = ((this._project.Concordance.Lookup(e.EntitySerialNumber) as Brimeto.Vce.Interfaces.SnapIn.IName) == null) ? null : ((Brimeto.Vce.Interfaces.SnapIn.IName)this._project.Concordance.Lookup(e.EntitySerialNumber)).Name;
            if (name == null) return;
            // The matching row is only noted here and removed after the loop, so the Rows
            // collection is not changed while it is being enumerated.
            System.Windows.Forms.DataGridViewRow dataGridViewRow = null;
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow2 in ((System.Collections.IEnumerable)this.dataGridView1.Rows))
            {
                object tag = dataGridViewRow2.Tag;
                if ((tag is uint))
                {
                    uint serial = (uint)tag;
                    if (serial == e.EntitySerialNumber)
                    {
                        dataGridViewRow = dataGridViewRow2;
                        break;
                    }
                }
            }
            // The serial number is only dropped from _lineSet when a row for it was found, so _lineSet and
            // the grid rows stay paired.
            if (dataGridViewRow != null)
            {
                this._lineSet.Remove(e.EntitySerialNumber);
                this.dataGridView1.Rows.Remove(dataGridViewRow);
            }
        }
        /// <summary>
        /// A change of visible sheet or view always redraws, without the _isLoaded check that the
        /// option handlers apply.
        /// </summary>
        private void OnVisibleSheetChanged(object sender, Brimeto.Vce.UI.Hoops.VisibleSheetChangedEventArgs e)
        {
            this.RefreshPreview();
        }
        private void OnViewChanged(object sender, System.EventArgs e)
        {
            this.RefreshPreview();
        }
        /// <summary>
        /// The surfaces and point-cloud grids are enabled only while the surface-figure radio
        /// button is checked; the point-cloud controls are then re-evaluated against that state.
        /// </summary>
        private void OnLayerOptionCheckedChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this._surfacesGrid.SetEnable(this._surfaceFigureRadioButton.Checked);
            this._pointCloudsGrid.SetEnable(this._surfaceFigureRadioButton.Checked);
            this.UpdatePointCloudControlsEnabled();
        }
        /// <summary>
        /// Removes the clicked row and its serial from _lineSet, and redraws only when the active
        /// view's container is a WorldView.
        /// </summary>
        private void OnGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The click is ignored while _isLoaded is set, on header clicks (negative row index), and on
            // any column other than the remove column, so only a click in a data row removes an
            // entry.
            if (this._isLoaded || e.ColumnIndex != this.Paste_Icon.DisplayIndex || e.RowIndex < 0 || e.ColumnIndex >= this.dataGridView1.ColumnCount) return;
            // _isLoaded stays set while the row is removed so that handlers raised by the grid change do
            // not redraw or recalculate halfway through.
            this._isLoaded = true;
            System.Windows.Forms.DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
            this.dataGridView1.Rows.Remove(row);
            // The unboxing cast expects the Tag to be a uint, as OnAddClick sets it; a row with
            // any other Tag would throw here.
            this._lineSet.Remove((uint)row.Tag);
            if (((Brimeto.Vce.UI.BaseCommands.ViewHelper.GetContainerForActiveView(true) as Brimeto.Vce.Core.Components.WorldView) != null))
            {
                this.RefreshPreview();
            }
            this._isLoaded = false;
        }
        /// <summary>
        /// Draws a 1-based row number in each row header cell: a negative column index means the
        /// row header, and a non-negative row index excludes the column header. For example, row
        /// index 0 shows "1"; bounds of 40 by 22 pixels shrink by 5 on each side to 30 by 12, and
        /// the text is right-aligned in them. Setting Handled suppresses the default header
        /// painting.
        /// </summary>
        private void OnGridCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, System.Windows.Forms.DataGridViewPaintParts.Background);
                System.Drawing.Rectangle rectangle = e.CellBounds;
                rectangle.Inflate(-5, -5);
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rectangle, e.CellStyle.ForeColor, System.Windows.Forms.TextFormatFlags.Right);
                e.Handled = true;
            }
        }
        private void OnSectionOptionChanged(object sender, System.EventArgs e)
        {
            // Both a running load and an active view without a WorldView container stop the
            // redraw.
            if (this._isLoaded || (Brimeto.Vce.UI.BaseCommands.ViewHelper.GetContainerForActiveView(true) as Brimeto.Vce.Core.Components.WorldView) == null) return;
            this.RefreshPreview();
        }
        /// <summary>
        /// Adds one row per selected member that is an IPolyseg and not already in _lineSet, in two
        /// passes: first collect, then add rows.
        /// </summary>
        private void OnAddClick(object sender, System.EventArgs e)
        {
            // HasNoLineToAdd decides whether the add is refused before any state is touched; when it returns
            // true, _isLoaded is never set.
            if (this.HasNoLineToAdd()) return;
            this._isLoaded = true;
            System.Collections.Generic.List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> list = new System.Collections.Generic.List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();
            this.dataGridView1.SuspendLayout();
            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in this.memberSelection1.SelectedMembers(this._project))
            {
                // The Any call scans _lineSet linearly; members already listed and members that
                // are not IPolyseg are skipped without any message.
                if (!System.Linq.Enumerable.Any<uint>(this._lineSet, (uint vbl) => vbl == snapIn.SerialNumber))
                {
                    if (snapIn is Brimeto.Vce.Interfaces.SnapIn.IPolyseg)
                    {
                        list.Add(snapIn);
                    }
                }
            }
            // _lineSet is only updated in this second loop, so a serial that appears twice in one
            // selection passes the check above twice and gets two rows.
            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn2 in list)
            {
                // Members without IName get an empty name rather than null, so the cell always
                // holds text.
                string nameText = string.Empty;
                Brimeto.Vce.Interfaces.SnapIn.IName name = snapIn2 as Brimeto.Vce.Interfaces.SnapIn.IName;
                if (name != null)
                {
                    nameText = name.Name;
                }
                // The serial goes into _lineSet and into the row's Tag in the same step, keeping
                // the pairing the other handlers rely on.
                this._lineSet.Add(snapIn2.SerialNumber);
                int index = this.dataGridView1.Rows.Add();
                System.Windows.Forms.DataGridViewRow dataGridViewRow = this.dataGridView1.Rows[index];
                dataGridViewRow.Cells[this.FileName_Value.Index].Value = new NaturalSortText(nameText);
                dataGridViewRow.Tag = snapIn2.SerialNumber;
            }
            // Clearing the selection's error mark and resetting the selection leaves the picker
            // ready for the next choice.
            this.statusProvider1.SetError(this.memberSelection1, "");
            this.memberSelection1.ResetSelection();
            this.memberSelection1.Focus();
            if (((Brimeto.Vce.UI.BaseCommands.ViewHelper.GetContainerForActiveView(true) as Brimeto.Vce.Core.Components.WorldView) != null))
            {
                this.RefreshPreview();
            }
            this.dataGridView1.ResumeLayout();
            this._isLoaded = false;
        }
        /// <summary>
        /// Removes every selected member that is currently listed; selected members that are not in
        /// _lineSet are ignored.
        /// </summary>
        private void OnRemoveClick(object sender, System.EventArgs e)
        {
            this._isLoaded = true;
            System.Collections.Generic.List<uint> removedSerials = new System.Collections.Generic.List<uint>();
            this.dataGridView1.SuspendLayout();
            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in this.memberSelection1.SelectedMembers(this._project))
            {
                if (this._lineSet.Contains(snapIn.SerialNumber))
                {
                    this._lineSet.Remove(snapIn.SerialNumber);
                    removedSerials.Add(snapIn.SerialNumber);
                }
            }
            // Matching rows are gathered first and removed in a separate loop, so Rows is not
            // changed during its own enumeration.
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> rowsToRemove = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow>();
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in ((System.Collections.IEnumerable)this.dataGridView1.Rows))
            {
                object tag = dataGridViewRow.Tag;
                if ((tag is uint))
                {
                    uint item = (uint)tag;
                    if (removedSerials.Contains(item))
                    {
                        rowsToRemove.Add(dataGridViewRow);
                    }
                }
            }
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow2 in rowsToRemove)
            {
                this.dataGridView1.Rows.Remove(dataGridViewRow2);
            }
            this.dataGridView1.ResumeLayout();
            if (((Brimeto.Vce.UI.BaseCommands.ViewHelper.GetContainerForActiveView(true) as Brimeto.Vce.Core.Components.WorldView) != null))
            {
                this.RefreshPreview();
            }
            this._isLoaded = false;
        }
        /// <summary>
        /// Both toggle buttons delegate to MoveSelectedRows, differing only in the flag passed.
        /// </summary>
        private void OnToggleOnClick(object sender, System.EventArgs e)
        {
            this.MoveSelectedRows(true);
        }
        private void OnToggleOffClick(object sender, System.EventArgs e)
        {
            this.MoveSelectedRows(false);
        }
        /// <summary>
        /// Sheet and template options redraw whenever not loading, with no check on the active
        /// view, unlike the numeric handlers.
        /// </summary>
        private void OnSheetOptionChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this.RefreshPreview();
        }
        private void OnTemplateOptionChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this.RefreshPreview();
        }
        /// <summary>
        /// A layer selection change only re-evaluates the dimensioning controls; it does not
        /// redraw.
        /// </summary>
        private void OnLayerSelectionChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this.UpdateDimensioningControlsEnabled();
        }
        private void OnSettingValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            this.RefreshPreview();
        }
        /// <summary>
        /// Reacts to an edit of the first corner: when it is valid and was picked in a sheet view,
        /// the second corner's anchor is placed at the first corner's coordinate, focus moves to
        /// the second corner, and the preview redraws if the active view is a HoopsSheetView.
        /// </summary>
        private void OnEndPointValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            // When IsCornerInvalid reports true, the start point's anchor is cleared instead of being set from
            // the end point.
            if (!this.IsCornerInvalid(this._areaFirstCornerEdit, false))
            {
                if (this.IsSheetView(this._areaFirstCornerEdit.ClickWindow))
                {
                    // ProjectionPlaneTransform_Output is switched on only while Coordinate is read
                    // for the anchor and switched off again right after, so it is false outside
                    // this block.
                    this._areaFirstCornerEdit.ProjectionPlaneTransform_Output = true;
                    this._areaSecondCornerEdit.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(this._areaFirstCornerEdit.ClickWindow, this._areaFirstCornerEdit.Coordinate);
                    this._areaFirstCornerEdit.ProjectionPlaneTransform_Output = false;
                }
                this._areaSecondCornerEdit.Focus();
                if ((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.HoopsSheetView) != null)
                {
                    this.RefreshPreview();
                    return;
                }
            }
            else
            {
                this._areaSecondCornerEdit.AnchorPoint = null;
            }
        }
        /// <summary>
        /// Reacts to an edit of the second corner: once it passes IsCornerInvalid, an anchor is set
        /// only when none exists yet and the second corner was picked in a sheet view, pairing the
        /// second corner's window with the first corner's coordinate.
        /// </summary>
        private void OnStartPointValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            if (this.IsCornerInvalid(this._areaSecondCornerEdit, true)) return;
            if ((this._areaSecondCornerEdit.AnchorPoint == null) && this.IsSheetView(this._areaSecondCornerEdit.ClickWindow))
            {
                this._areaFirstCornerEdit.ProjectionPlaneTransform_Output = true;
                this._areaSecondCornerEdit.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(this._areaSecondCornerEdit.ClickWindow, this._areaFirstCornerEdit.Coordinate);
                this._areaFirstCornerEdit.ProjectionPlaneTransform_Output = false;
            }
            if ((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.HoopsSheetView) != null)
            {
                this.RefreshPreview();
            }
        }
        private void OnNumericValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            // ValidateSurfaceSelectionIntervalControl returning true stops the redraw; otherwise the preview only redraws in a sheet
            // view.
            if (this.ValidateSurfaceSelectionIntervalControl(sender as Brimeto.Vce.UI.Controls.NumericEdit)) return;
            if ((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.HoopsSheetView) != null)
            {
                this.RefreshPreview();
            }
        }
        private void OnIntervalOptionCheckedChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            // The interval value can be typed only while the given-scale option is checked.
            this.SectionIntervalnumericEdit.Enabled = this._givenScaleRadioButton.Checked;
            if ((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.HoopsSheetView) != null)
            {
                this.RefreshPreview();
            }
        }
        /// <summary>
        /// Follows the same rule as OnNumericValueChanged: validation first, then a redraw only in
        /// a sheet view.
        /// </summary>
        private void OnOffsetValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            if (this.ValidateSurfaceSelectionIntervalControl(sender as Brimeto.Vce.UI.Controls.NumericEdit)) return;
            if ((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.HoopsSheetView) != null)
            {
                this.RefreshPreview();
            }
        }
        private void OnCheckedNumericValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            // Unlike the other numeric handlers, ValidateSurfaceSelectionIntervalControl's result is ignored here and no redraw
            // follows.
            this.ValidateSurfaceSelectionIntervalControl(sender as Brimeto.Vce.UI.Controls.NumericEdit);
        }
        /// <summary>
        /// Distance values are validated only; no redraw follows.
        /// </summary>
        private void OnDistanceValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this._isLoaded) return;
            this.ValidateDistanceControl(sender as Brimeto.Vce.UI.Controls.NumericEdit);
        }
        /// <summary>
        /// Collapse is cancelled unless the group's ShowExpansionIndicator is explicitly True, so
        /// groups with a Default or False setting stay expanded.
        /// </summary>
        private void OnGroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }
        private void OnEntityAndLayerCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (this._isLoaded) return;
            // Both layer error marks are cleared around UpdatePointCloudControlsEnabled, so UpdatePointCloudControlsEnabled can set them again on the
            // current values.
            this.statusProvider1.SetError(this._surfacesGrid, string.Empty);
            this.UpdatePointCloudControlsEnabled();
            this.statusProvider1.SetError(this._pointCloudsGrid, string.Empty);
        }
        /// <summary>
        /// Changes to the entity list or the layer list only re-evaluate the point-cloud controls,
        /// without redrawing.
        /// </summary>
        private void OnEntityListChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this.UpdatePointCloudControlsEnabled();
        }
        private void OnLayerListChanged(object sender, System.EventArgs e)
        {
            if (this._isLoaded) return;
            this.UpdatePointCloudControlsEnabled();
        }
    }
}
