/*
 * Handles mouse-move highlighting, cursor drawing and button, grid and checkbox events for a
 * command that builds a linestring from extracted point-cloud stations. The shared flag
 * m_processingInput works as a reentrancy guard: most handlers return early while it is set, and
 * set it themselves around PreviewLinestring and other calls that change controls, so events fired
 * by those changes are ignored. A stored pick (m_pickPosition, m_lastPickedPoint) is read by
 * HighlightForExtract, which finds the nearest extracted or cloud point and starts a preview
 * replay. HighlightForPreview clears that pick and replays m_defaultAction. The button handlers
 * commit or clear the extracted data; the checkboxes choose which ExtractAction is previewed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Adapters;
using Brimeto.Vce.UI.HoopsControls;

namespace GARTEBEX.UI.Commands
{
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        #region Look Methods
        private void HighlightForPreview(IViewSupportsCursor sender, IMouseEventArgsAdapter e)
        {
            // Does nothing while another handler is busy, when no pick position is stored, or when
            // no action is active.
            if (m_processingInput || m_pickPosition.IsEmpty ||
                m_currentAction == ExtractAction.None)
            {
                return;
            }

            // 2D projection views never affect this preview replay.
            if (sender is I2DProjection)
            {
                return;
            }

            if (sender is ViewBase viewBase)
            {
                var pickPosition = new Point(e.X, e.Y);
                // The face-selection setting is saved and put back so that forcing it on for this
                // single pick does not change how other picks behave.
                var selectPolygonsByFace = InputSettings.SelectPolygonsByFace;
                InputSettings.SelectPolygonsByFace = true;
                var pickedPoint = viewBase.PickLocation(pickPosition);
                InputSettings.SelectPolygonsByFace = selectPolygonsByFace;

                // A 3D hit means the cursor is still over geometry, so the stored pick is kept for
                // HighlightForExtract.
                if (pickedPoint.Is3D)
                {
                    return;
                }
            }

            // Clearing both values makes the guards of this method and of HighlightForExtract fail
            // until a new pick is stored.
            m_lastPickedPoint = Point3D.Undefined;
            m_pickPosition = Point.Empty;
            if (_validateControls(cedTargetPoint) && m_lineReplayActive)
            {
                // The flag is held around the preview so that control events it raises return
                // early.
                m_processingInput = true;
                PreviewLinestring(m_defaultAction);
                m_processingInput = false;
            }
        }

        private void HighlightForExtract(IViewSupportsCursor sender, IMouseEventArgsAdapter e)
        {
            // An undefined or 1D picked point gives nothing to measure against.
            if (m_processingInput || m_lastPickedPoint.IsUndefined || m_lastPickedPoint.Is1D ||
                m_pickPosition.IsEmpty || m_currentAction == ExtractAction.None)
            {
                return;
            }

            //Typically the user would have selected a line and then need to wait for
            //the highlight to appear.  This caused problems because by that time they would wish 
            //they were already up to the point cloud. This addition ignores mouse moves with 
            //in the app's tolerance and only shows the highlights after
            //user exceeds that tolerance.
            if (Math.Sqrt(Math.Pow(m_pickPosition.X - e.X, 2) + Math.Pow(m_pickPosition.Y - e.Y, 2)) < 5)
            {
                return;
            }

            //Pause Mouse Move and HighLight
            m_processingInput = true;

            // -1 means no point was found. The action stays ModifyLinestring unless a cloud point
            // turns out to be the closest.
            int linestringIndex = -1;
            var minimumDistance = double.MaxValue;
            var action = ExtractAction.ModifyLinestring;

            // The first pass finds the extracted station nearest the picked point.
            for (uint i = 0; i < m_data.Count; i++)
            {
                var vectorFrom = m_lastPickedPoint - m_data[(int)i].ToPoint3D();
                var currentDistance = vectorFrom.Length;
                if (currentDistance < minimumDistance)
                {
                    minimumDistance = currentDistance;
                    linestringIndex = (int)i;
                }
            }

            // The second pass keeps the same minimum, so a cloud point wins only when it is
            // strictly closer than every station. Example: the nearest station is index 2 at 4.0
            // and cloud point 0 is at 3.0 with m_linestringId == 0; the index becomes 1 and the
            // action becomes Append. With a nonzero m_linestringId the station index is kept, but
            // the action still changes.
            var cloudPoints = CloudPoints;
            for (var i = 0; i < cloudPoints.Count; i++)
            {
                var vectorFrom = m_lastPickedPoint - cloudPoints[i];
                var currentDistance = vectorFrom.Length;
                if (currentDistance < minimumDistance)
                {
                    if (m_linestringId == 0)
                    {
                        linestringIndex = i + 1;
                    }
                    minimumDistance = currentDistance;
                    action = ExtractAction.Append;
                }
            }

            HighlightPointList(linestringIndex);
            // The action in force before a replay is saved only once, when the replay starts, so
            // HighlightForPreview can later return to it.
            if (!m_lineReplayActive)
            {
                m_defaultAction = m_currentAction;
            }
            PreviewLinestring(action);

            m_lineReplayActive = true;
            // Clearing the picked point stops further moves from highlighting again until a new
            // pick is stored.
            m_lastPickedPoint = Point3D.Undefined;
            m_processingInput = false;
        }

        private void RestorePointCloudPickMode(object sender, System.EventArgs e)
        {
            // Puts back the pick mode held in m_saveMode.
            InputSettings.PointCloudPickMode = m_saveMode;
        }

        private void ResetPointCloudPickMode(object sender, System.EventArgs e)
        {
            // Sets the pick mode to the enum's default value.
            InputSettings.PointCloudPickMode = default(PointCloudPickMode);
        }

        /// <summary>
        /// The cursor display of rubberline used to assist user in understanding 
        /// the current tool selection.
        /// </summary>
        public void cedTargetPoint_ShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            // Draws only in world views and never while input is being processed.
            if (!(e.MessagingView.ViewContainer is WorldView) ||
                m_processingInput)
                return;

            // Stays at its default value unless a case below assigns it; the Is3D check at the end
            // decides whether a rubber line is drawn.
            var startPoint = new Point3D();
            if (m_currentAction == ExtractAction.CreateLinestring)
            {
                // In create mode the side-offset band is drawn instead, except for the Cloud pick
                // method, where no cursor is drawn at all.
                var pickMethod = cbExtractMode.SelectedItem as PickMethod;
                if (pickMethod != null && pickMethod.Method == Method.Cloud)
                    return; // Cannot use this method with this method so draw no cursor!!
                ShowSideOffsetCursor(sender, e);
                return;
            }
            else if (dgvExtractedStations.SelectedRows.Count == 0)
            {   // No rows selected, nothing to draw
                return;
            }
            // Only the first selected row anchors the rubber line.
            var rowIndex = dgvExtractedStations.SelectedRows[0].Index;
            switch (m_currentAction)
            {
                case ExtractAction.ModifyLinestring:
                    // Modify anchors at the station after the selected row. With 4 stations, row 1
                    // anchors at station 2, and row 3 has no anchor, so no line is drawn.
                    if (rowIndex < m_data.Count - 1)
                        startPoint = m_data[rowIndex + 1].ToPoint3D();
                    break;

                case ExtractAction.Append:
                    // Append anchors at the station before the selected row; for row 0 it uses the
                    // linestring's last point.
                    if (rowIndex > 0)
                        startPoint = m_data[rowIndex - 1].ToPoint3D();
                    else
                        startPoint = GetLastLinestringPoint();
                    break;
            }
            if (startPoint.Is3D)
            {
                var mousePositionpoint = new MousePosition(e.MessagingView, startPoint);
                var cursor = new RubberLineCursor(mousePositionpoint, new InputSettingsAdapter(), null);
                GestureDispatcher.PushVisibleCursor(cursor.Show(null, e.MessagingView, e.MousePosition));
            }
        }

        private void ShowSideOffsetCursor(object sender, GdiCursorEventArgs e)
        {
            // Skipped when the offset box reports an input error, in Hoops 3D views, and in any
            // view without a 2D projection.
            if (HasInputError(nudSideOffset) || e.MessagingView is Hoops3dView)
                return;
            var viewProjection = e.MessagingView as I2DProjection;
            if (viewProjection == null)
                return;
            var offset = nudSideOffset.Distance;

            var targetPoint = viewProjection.ConvertPageToProject(new Point3D(e.MousePosition.X, e.MousePosition.Y));
            var startPoint = GetLastExtractedPoint();

            // Builds a rectangle in local coordinates with width equal to the offset and length
            // equal to the 2D distance from the last extracted point to the mouse. It is rotated
            // by the segment angle in degrees plus 90, then moved to the mouse position. Example:
            // offset 2 and length 10 give local corners (-1,0), (-1,10), (1,10), (1,0).
            var translation = new Matrix4D(new Vector3D(targetPoint));
            var rotation = new Matrix4D();
            rotation.UnitRotationZ((targetPoint - startPoint).Angle * 180 / Math.PI + 90);
            var vectorLength = (targetPoint - startPoint).Length2D;
            var ptLL = new Point3D(-offset / 2, 0, 0);
            var ptLU = new Point3D(-offset / 2, vectorLength, 0);
            var ptRU = new Point3D(offset / 2, vectorLength, 0);
            var ptRL = new Point3D(offset / 2, 0, 0);
            var points = new List<System.Drawing.Point>();

            foreach (var graphicPt in Matrix4D.TransformPoints(translation, Matrix4D.TransformPoints(rotation, new[] { ptLL, ptLU, ptRU, ptRL })).ToList())
            {
                var point = viewProjection.ConvertProjectToPage(graphicPt);
                // Page coordinates at or beyond the 16-bit signed limits are dropped rather than
                // cast to int, so the outline can have fewer than four corners.
                if (point.X <= -32768)
                    continue;
                if (point.X >= 32767)
                    continue;
                if (point.Y <= -32768)
                    continue;
                if (point.Y >= 32767)
                    continue;
                var p2 = new System.Drawing.Point((int)point.X, (int)point.Y);
                points.Add(p2);
            }

            var holdCursor = new HelperCursor(points).Show(null, e.MessagingView, e.MousePosition);
            GestureDispatcher.PushVisibleCursor(holdCursor);
        }
        #endregion

        #region Extract Methods

        private void OnButtonOkPressed(object sender, System.EventArgs e)
        {
            // Ignored while busy or before an extract engine exists.
            if (m_processingInput || m_extractEngine == null)
            {
                return;
            }
            m_processingInput = true;
            // The create preview runs before the mode check, so it is shown even when Cloud mode
            // is then rejected.
            PreviewLinestring(ExtractAction.CreateLinestring);

            if (((PickMethod)cbExtractMode.SelectedItem).Method == Method.Cloud)
            {
                this.errorProvider.SetError(cbExtractMode, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_SelectOtherMode);
                m_processingInput = false;
                return;

            }
            // Transient graphics are paused while the linestring is inserted between the engine's
            // start and end points; finally unpauses them even if the insert throws.
            var twgs = WorldViewTransientGraphics.Instance(m_project);
            try
            {
                twgs.Pause();
                twgs.Invalidate(false);
                InsertLinestring(m_extractEngine.StartPoint, m_extractEngine.EndPoint);
            }
            finally
            {
                twgs.Unpause();
            }
            cedTargetPoint.Focus();
            m_processingInput = false;
            // Runs after the flag is cleared, so the temporary preview is removed and the
            // selection highlighted once the insert is done.
            RemoveTransientGraphic();
            HighlightSelection();
        }

        private void OnButtonApplyPressed(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }

            // Passes null sender and args, so the extract handler must not rely on them.
            OnButtonExtractPressed(null, null);
            cedTargetPoint.Focus();
        }

        private void OnButtonClearPressed(object sender, System.EventArgs e)
        {
            // Unlike most handlers, Clear sets the flag without checking it first, so it runs even
            // during other processing.
            m_processingInput = true;
            ClearExtractedPoints();
            cedTargetPoint.Focus();
            m_processingInput = false;

        }

        private void OnChangeAheadClickHandler(object sender, System.EventArgs e)
        {
            m_processingInput = true;
            // Forces an Append preview from the context menu.
            PreviewLinestring(ExtractAction.Append);
            cedTargetPoint.Focus();
            m_processingInput = false;
        }

        private void OnDataGridViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row header cells (column index below 0) show a 1-based row number centred in the
            // cell inset by 3 pixels; row 0 shows "1". Handled stops default painting.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rectangle = e.CellBounds;
                rectangle.Inflate(-3, -3);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rectangle,
                                      e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter |
                                      TextFormatFlags.HorizontalCenter);
                e.Handled = true;
            }
        }

        private void OnDataGridViewSelectionChange(object sender, DataGridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex;
            // A row index equal to m_data.Count passes this check but fails the range test below,
            // so only the column 3 and no-selection branches can act on it.
            if (rowIndex < 0 || rowIndex > m_data.Count)
                return;
            m_processingInput = true;

            var colIndex = e.ColumnIndex;

            // Layout is suspended while the preview changes so the grid redraws once.
            dgvExtractedStations.SuspendLayout();
            // A click in column 3 selects that extracted point and refreshes the highlight without
            // previewing.
            if (colIndex == 3)
            {
                SelectExtractedPoint(rowIndex);
                RemoveTransientGraphic();
                HighlightSelection();
            }
            else if (dgvExtractedStations.SelectedRows.Count == 0)
            {
                // With nothing selected, a create preview is shown when stations or an existing
                // linestring exist; otherwise the preview is turned off.
                if (m_data.Count > 0 || m_linestringId != 0)
                {
                    PreviewLinestring(ExtractAction.CreateLinestring);
                }
                else
                {
                    PreviewLinestring(ExtractAction.None);
                }
            }
            else if (rowIndex >= 0 && rowIndex < m_data.Count)
            {
                // Selecting a station row while in create mode switches to modify; otherwise the
                // highlight is refreshed.
                if (m_currentAction == ExtractAction.CreateLinestring)
                {
                    PreviewLinestring(ExtractAction.ModifyLinestring);
                }
                else
                {
                    RemoveTransientGraphic();
                    HighlightSelection();
                }
            }
            dgvExtractedStations.ResumeLayout();
            cedTargetPoint.Focus();
            m_processingInput = false;
        }

        private void OnTextCoordinatesChanged(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }
            // Highlights are refreshed only for typed edits, not for programmatic updates done
            // under the flag.
            HighlightSelection();
        }

        private void OnContextMenuOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only when a row is selected and its station in m_data is valid; the
            // row index is used directly as the m_data index.
            if (dgvExtractedStations.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            var rowIndex = dgvExtractedStations.SelectedRows[0].Index;
            if (!m_data[rowIndex].IsValid())
            {
                e.Cancel = true;
                return;
            }

            // Each menu entry is disabled when it would select the action already active.
            changeAhead.Enabled = m_currentAction != ExtractAction.Append;
            changeBack.Enabled = m_currentAction != ExtractAction.ModifyLinestring;
        }


        private void OnCheckBoxComputeAheadCheckedChanged(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }
            m_processingInput = true;
            // The changed box takes priority: Ahead gives Append, otherwise Back gives
            // CreateLinestring, otherwise Modify. So with both boxes checked, the box just toggled
            // decides.
            if (chbComputeAhead.Checked == true)
            {
                PreviewLinestring(ExtractAction.Append);
            }
            else if (chbComputeBack.Checked == true)
            {
                PreviewLinestring(ExtractAction.CreateLinestring);
            }
            else
            {
                PreviewLinestring(ExtractAction.ModifyLinestring);
            }
            cedTargetPoint.Focus();
            m_processingInput = false;
        }

        private void OnCheckBoxComputeBackCheckedChanged(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }
            m_processingInput = true;
            // Mirrors the Ahead handler, with Back checked first.
            if (chbComputeBack.Checked == true)
            {
                PreviewLinestring(ExtractAction.CreateLinestring);
            }
            else if (chbComputeAhead.Checked == true)
            {
                PreviewLinestring(ExtractAction.Append);
            }
            else
            {
                PreviewLinestring(ExtractAction.ModifyLinestring);
            }
            cedTargetPoint.Focus();
            m_processingInput = false;
        }

        private void OnCheckBoxFlipBackAheadCheckedChanged(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }
            m_processingInput = true;
            // When Flip is unchecked, the preview falls back to modify if a row is selected,
            // otherwise to create.
            if (chbFlipBackAhead.Checked)
            {
                PreviewLinestring(ExtractAction.ContinueAfterClosingPoint);
            }
            else if (dgvExtractedStations.SelectedRows.Count > 0)
            {
                PreviewLinestring(ExtractAction.ModifyLinestring);
            }
            else
            {
                PreviewLinestring(ExtractAction.CreateLinestring);
            }
            cedTargetPoint.Focus();
            m_processingInput = false;
        }

        private void OnCheckBoxComputeOffsetCheckedChanged(object sender, System.EventArgs e)
        {
            if (m_processingInput)
            {
                return;
            }
            m_processingInput = true;
            // The offset option previews TakePreviousPoint; unchecking it falls back the same way
            // as the Flip handler.
            if (chbComputeOffset.Checked)
            {
                PreviewLinestring(ExtractAction.TakePreviousPoint);
            }
            else if (dgvExtractedStations.SelectedRows.Count > 0)
            {
                PreviewLinestring(ExtractAction.ModifyLinestring);
            }
            else
            {
                PreviewLinestring(ExtractAction.CreateLinestring);
            }
            cedTargetPoint.Focus();
            m_processingInput = false;
        }
        #endregion
    }

}
