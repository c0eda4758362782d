/*
 * Handles value and state changes from the controls of the surface cross-section figure dialog,
 * and checks each input before the dialog moves on. Every handler first returns while _busy is
 * set, so values set by code do not start validation again. The Has...Error checks clear the
 * status hint on the controls they cover, then set an error text and return true for bad input.
 * Handlers use a false result to move focus forward: start point to top point, and top cardinal
 * point to origin. A valid origin entered with the mouse goes straight to OK. Load attaches
 * MouseMove to the origin cursor when the figure builder can compute its size, FormClosed detaches
 * it, and followsOriginCursor records whether it is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using ValueChangedEventArgs = Brimeto.Sdk.UI.ValueChangedEventArgs;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    /// <summary>
    /// Command for creating Surface Cross Section Figures.
    /// </summary>
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        /// <summary>
        /// Checks the start point. When it is valid, it becomes the anchor of the second coordinate
        /// edit, so a rubber band runs from the start point while the top point is picked.
        /// </summary>
        private void startPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            if (!HasCoordinateError(coordinateEdit1))
            {
                // Uses coordinateEdit1's own click window and falls back to the plan view of the
                // active 2D view when that is null.
                IViewSupportsCursor clickWindow = coordinateEdit1.ClickWindow;
                if (clickWindow == null)
                {
                    Hoops2dView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
                    clickWindow = (view == null ? null : view.View) as HoopsPlanView;
                }

                if (clickWindow != null)
                {
                    // The anchor coordinate is read while ProjectionPlaneTransform_Output is true.
                    // The flag is reset straight after, so later reads of coordinateEdit1 do not
                    // use it.
                    coordinateEdit1.ProjectionPlaneTransform_Output = true;
                    coordinateEdit2.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(clickWindow, coordinateEdit1.Coordinate);
                    coordinateEdit1.ProjectionPlaneTransform_Output = false;
                    coordinateEdit2.CursorStyle = CursorStyle.RubberBand;
                }
                else
                {
                    // With no plan view to draw in, no anchor is set and a plain crosshair
                    // replaces the rubber band.
                    coordinateEdit2.AnchorPoint = null;
                    coordinateEdit2.CursorStyle = CursorStyle.Crosshair;
                }

                coordinateEdit2.Focus();
            }

            // BeginInvoke needs a window handle. It queues OnGoToNextEditControl to run after this
            // event returns, and this happens whether or not the start point was valid.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(OnGoToNextEditControl));
            }
        }

        private void topCardinalPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            // Focus moves on to originCoordinateEdit only when both the selected data and the computed figures are
            // valid. The top cardinal line update is queued in either case.
            if (!HasSelectedDataError() && !HasCrossSectionFiguresError())
            {
                originCoordinateEdit.Focus();
            }

            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(ShowGraphics));
            }
        }

        /// <summary>
        /// A valid origin entered with the mouse finishes the command at once, as if OK had been
        /// clicked. Keyboard entry leaves the user to press OK.
        /// </summary>
        private void bottomCardinalPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            if (!HasBottomCardinalPointError() && originCoordinateEdit.InputMethod == InputMethod.Mouse)
            {
                SetFocus(Ok);
                // OnOk is called directly with the original sender and null event args.
                OnOk(sender, null);
            }
        }

        private void CreateSurfaceCrossSectionFiguresCmdUI_Load(object sender, EventArgs e)
        {
            if (_busy || Disposing)
            {
                return;
            }
            // On a repeated load, a null result from GetCrossSectionFigure stops the figure
            // from being rebuilt.
            if (followsOriginCursor)
            {
                PolySeg line;
                bool visibleOnly;
                if (GetCrossSectionFigure(out line, out visibleOnly) == null)
                {
                    return;
                }
            }

            // A new builder replaces the previous one on every load that passes the checks above.
            _crossSectionFigureBuilder = CreateCrossSectionFigureBuilder();
            // The cursor handler is attached only when ComputeSize succeeds. followsOriginCursor records this so
            // that FormClosed detaches it exactly once.
            if (_crossSectionFigureBuilder.ComputeSize())
            {
                followsOriginCursor = true;
                originCoordinateEdit.ShowGdiCursor += MouseMove;
            }
        }

        private void CreateSurfaceCrossSectionFiguresCmdUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            // Clearing followsOriginCursor before detaching keeps a second close from removing the handler again.
            if (followsOriginCursor)
            {
                followsOriginCursor = false;
                originCoordinateEdit.ShowGdiCursor -= MouseMove;
            }
        }

        /// <summary>
        /// Checks any NumericEdit in the grid. For example, -0.5 or NaN gets the invalid-value
        /// hint, while 0 passes. The result is not used here; only the hint changes.
        /// </summary>
        private void gridView_NumericEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            NumericEdit obj = sender as NumericEdit;
            if (obj == null)
            {
                return;
            }
            HasNumericValueError(obj);
        }

        /// <summary>
        /// Reacts only to the button that becomes checked. A switch between two buttons therefore
        /// updates the control states once, not once for the unchecked button and again for the
        /// checked one.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (_busy)
            {
                return;
            }
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked)
            {
                UpdateControlStates();
            }
        }

        private void pointCloudGridEntityAndLayer_ValueUpdated(object sender, DataGridViewCellEventArgs e)
        {
            if (_busy)
            {
                return;
            }

            // A cell edit in either grid clears both grids' hints before the selection is
            // evaluated again.
            statusProvider.SetError(gridEntityAndLayer1, string.Empty);
            statusProvider.SetError(gridEntityAndLayer2, string.Empty);
            OnPointCloudGridEntityAndLayer();
        }

        private void pointCloudGridEntityAndLayer_SelectedRowsChanged(object sender, EventArgs e)
        {
            if (_busy)
            {
                return;
            }
            OnPointCloudGridEntityAndLayer();
        }

        private void pointCloudGridEntityAndLayer_CheckedChanged(object sender, EventArgs e)
        {
            if (_busy)
            {
                return;
            }
            OnPointCloudGridEntityAndLayer();
        }

        /// <summary>
        /// Moves focus to distanceEdit1 only when HasSelectPointsError reports no error.
        /// </summary>
        private void xOffsetDistanceEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            if (!HasSelectPointsError())
            {
                distanceEdit1.Focus();
            }
        }

        /// <summary>
        /// Moves focus to hatchSizeEdit only when HasHatchSizeError reports no error.
        /// </summary>
        private void yOffsetDistanceEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (_busy)
            {
                return;
            }
            if (!HasHatchSizeError())
            {
                hatchSizeEdit.Focus();
            }
        }

        /// <summary>
        /// Both coordinate edits are cleared first, because an earlier duplicate-point error may
        /// sit on either one. Any new error is set on the edit that was passed in.
        /// </summary>
        private bool HasCoordinateError(CoordinateEdit coordinateEdit)
        {
            statusProvider.SetError(coordinateEdit1, "");
            statusProvider.SetError(coordinateEdit2, "");
            Point3D coordinate = coordinateEdit.Coordinate;
            // Only X and Y are tested, so a NaN Z still passes this check.
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
            {
                statusProvider.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidPoint);
                return true;
            }

            Point3D startPoint = coordinateEdit1.Coordinate;
            Point3D topPoint = coordinateEdit2.Coordinate;
            // Compares the start and top points, whichever edit is being checked. If
            // Point3D.IsDuplicate2D reports them as duplicates, the passed edit gets the
            // duplicate-point hint.
            if (Point3D.IsDuplicate2D(ref startPoint, ref topPoint))
            {
                statusProvider.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidDuplicatePoint);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks that the origin has numeric X and Y. Z is not examined.
        /// </summary>
        private bool HasBottomCardinalPointError()
        {
            statusProvider.SetError(originCoordinateEdit, "");
            Point3D coordinate = originCoordinateEdit.Coordinate;
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
            {
                statusProvider.SetError(originCoordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidPoint);
                return true;
            }
            return false;
        }

        private bool HasNumericValueError(NumericEdit numericEdit)
        {
            statusProvider.SetError(numericEdit, "");
            double value = numericEdit.Value;
            if (double.IsNaN(value) || value < 0.0)
            {
                statusProvider.SetError(numericEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a value between MinimumInterval and MaximumInterval whose integer part is at
        /// least 1.
        /// </summary>
        private bool HasIntervalError(NumericEdit numericEdit)
        {
            statusProvider.SetError(numericEdit, "");
            double value = numericEdit.Value;
            // The value is written back with _busy set so that the ValueUpdated handlers this
            // assignment fires return early instead of validating and moving focus again. The
            // earlier _busy value is restored afterwards, so an outer suppression stays in effect.
            bool previousIgnoreEvents = _busy;
            _busy = true;
            numericEdit.Value = value;
            _busy = previousIgnoreEvents;
            // The cast truncates toward zero. So 0.9 becomes 0 and fails even when MinimumInterval
            // is below 1, while 1.9 becomes 1 and passes if it is within the range.
            if (double.IsNaN(value) || value < MinimumInterval || value > MaximumInterval || (int)value < 1)
            {
                statusProvider.SetError(numericEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidInterval);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The entity in entityPicker2 must implement IPolyseg and produce a non-null PolySeg; any
        /// other entity, or none, gets the invalid-line hint.
        /// </summary>
        private bool HasTopCardinalLineError()
        {
            statusProvider.SetError(entityPicker2, "");
            IPolyseg polyseg = entityPicker2.Entity as IPolyseg;
            PolySeg line = polyseg == null ? null : polyseg.ComputePolySeg();
            if (line == null || line.Length() < 0.0)
            {
                statusProvider.SetError(entityPicker2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLine);
                return true;
            }
            return false;
        }

        private bool HasSurfaceProfileError()
        {
            statusProvider.SetError(entityPicker0, "");
            bool skipElevationCheck;
            // GetPolySeg turns the picked entity into a line. It also reports through
            // skipElevationCheck whether the 3D check below applies.
            PolySeg line = GetPolySeg(entityPicker0.Entity, out skipElevationCheck);
            if (line == null || line.Length() < 0.0)
            {
                statusProvider.SetError(entityPicker0, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLine);
                return true;
            }

            // GetPolySeg decides through skipElevationCheck whether the line's points
            // must carry valid elevations.
            if (!skipElevationCheck && line.Point3Ds().Any(IsInvalid3DPoint))
            {
                statusProvider.SetError(entityPicker0, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_Invalid3DLine);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fails when no figure list comes back, when the list is empty, or when every figure is
        /// empty by IsEmptyCrossSectionFigure. A single non-empty figure is enough to pass. No hint
        /// is cleared here before the check.
        /// </summary>
        private bool HasCrossSectionFiguresError()
        {
            PolySeg line;
            bool visibleOnly;
            List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> figures = GetCrossSectionFigure(out line, out visibleOnly);
            // All on an empty list returns true, but the Count check has already caught that case.
            if (figures == null || figures.Count == 0 || figures.All(IsEmptyCrossSectionFigure))
            {
                // The hint goes on entityPicker2 when lineAcrossSurfacesRadioButton is checked and on coordinateEdit2 otherwise.
                Control control = lineAcrossSurfacesRadioButton.Checked ? (Control)entityPicker2 : coordinateEdit2;
                statusProvider.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_NorSurfaceCrossSection);
                return true;
            }
            return false;
        }

        private bool HasSelectedDataError()
        {
            statusProvider.SetError(gridEntityAndLayer1, "");
            statusProvider.SetError(gridEntityAndLayer2, "");
            // Selections from both grids are checked as one sequence. The data is valid if any
            // entity in either grid qualifies.
            IEnumerable<ISnapIn> entities = gridEntityAndLayer1.GetSelectedEntities().Concat<ISnapIn>(gridEntityAndLayer2.GetSelectedEntities());
            if (!entities.Any())
            {
                statusProvider.SetError(gridEntityAndLayer1, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                statusProvider.SetError(gridEntityAndLayer2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                return true;
            }

            IPointCloudDatabase pointCloudDatabase = null;
            IScanningWorkflowsAdapter scanningWorkflowsAdapter;
            // The point cloud database is looked up only when the server can resolve
            // IScanningWorkflowsAdapter and the adapter is enabled for _project. Without it, point
            // cloud regions never count as valid data.
            if (((IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out scanningWorkflowsAdapter)
                && scanningWorkflowsAdapter.Enabled(_project))
            {
                pointCloudDatabase = scanningWorkflowsAdapter.Provide(_project);
            }

            // Returns false at the first usable entity. A model with zero triangles is skipped
            // without the region test. A region counts only if it has points and
            // SurfaceCrossSectionFigureHelper reports it visible in _project.
            foreach (ISnapIn entity in entities)
            {
                IModel3D model = entity as IModel3D;
                if (model != null)
                {
                    if (model.NumberOfTriangles > 0)
                    {
                        return false;
                    }
                    continue;
                }

                if (pointCloudDatabase != null)
                {
                    IExposedPointCloudRegion region = entity as IExposedPointCloudRegion;
                    if (region != null
                        && ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)region).Integration.PointCount > 0
                        && SurfaceCrossSectionFigureHelper.IsPointCloudRegionVisible(_project, region))
                    {
                        return false;
                    }
                }
            }

            // Reached when no selected entity qualifies, so both grids get the same hint as for an
            // empty selection.
            statusProvider.SetError(gridEntityAndLayer1, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
            statusProvider.SetError(gridEntityAndLayer2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
            return true;
        }
    }
}
