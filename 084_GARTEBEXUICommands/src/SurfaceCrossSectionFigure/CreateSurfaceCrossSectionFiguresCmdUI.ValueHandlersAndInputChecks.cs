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
        private void startPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            if (!HasCoordinateError(aou))
            {
                IViewSupportsCursor clickWindow = aou.ClickWindow;
                if (clickWindow == null)
                {
                    Hoops2dView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
                    clickWindow = (view == null ? null : view.View) as HoopsPlanView;
                }

                if (clickWindow != null)
                {
                    // ProjectionPlaneTransform_Output is switched on only while the coordinate is
                    // read for the anchor and is then switched back off.
                    aou.ProjectionPlaneTransform_Output = true;
                    brg.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(clickWindow, aou.Coordinate);
                    aou.ProjectionPlaneTransform_Output = false;
                    brg.CursorStyle = CursorStyle.RubberBand;
                }
                else
                {
                    // Without any plan view to draw a rubber band in, the next pick falls back to
                    // a plain crosshair with no anchor.
                    brg.AnchorPoint = null;
                    brg.CursorStyle = CursorStyle.Crosshair;
                }

                brg.Focus();
            }

            // BeginInvoke throws if the form has no window handle yet, so focus is only advanced
            // once the handle exists.
            if (IsHandleCreated)
            {
                // Moving to the next field is queued rather than called directly, so it runs after
                // the current value-update event has finished.
                BeginInvoke(new MethodInvoker(OnGoToNextEditControl));
            }
        }

        private void topCardinalPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            // Focus moves on to brk only when both the selected data and the computed figures are
            // valid. The top cardinal line update is queued in either case.
            if (!HasSelectedDataError() && !HasCrossSectionFiguresError())
            {
                brk.Focus();
            }

            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(OnTopCardinalLineMovementEnableCheckBoxChecked));
            }
        }

        private void bottomCardinalPointCoordinateEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            // A bottom point picked with the mouse commits the command straight away. A typed
            // point only clears its error.
            if (!HasBottomCardinalPointError() && brk.InputMethod == InputMethod.Mouse)
            {
                SetFocus(Ok);
                Ok_Click(sender, null);
            }
        }

        private void CreateSurfaceCrossSectionFiguresCmdUI_Load(object sender, EventArgs e)
        {
            if (ho || Disposing)
            {
                return;
            }
            // On a repeated load, a null result from ComputeCrossSectionFigures stops the figure
            // from being rebuilt.
            if (bpw)
            {
                PolySeg line;
                bool visibleOnly;
                if (ComputeCrossSectionFigures(out line, out visibleOnly) == null)
                {
                    return;
                }
            }

            bpx = BuildSurfaceCrossSectionFigure();
            // The cursor handler is attached only when ComputeSize succeeds. bpw records this so
            // that FormClosed detaches it exactly once.
            if (bpx.ComputeSize())
            {
                bpw = true;
                brk.ShowGdiCursor += ICSecondaryEventHandler_MouseEvent;
            }
        }

        private void CreateSurfaceCrossSectionFiguresCmdUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            // Clearing bpw before detaching keeps a second close from removing the handler again.
            if (bpw)
            {
                bpw = false;
                brk.ShowGdiCursor -= ICSecondaryEventHandler_MouseEvent;
            }
        }

        private void gridView_NumericEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            // Only NumericEdit senders are validated. Any other sender is ignored.
            NumericEdit obj = sender as NumericEdit;
            if (obj == null)
            {
                return;
            }
            HasNumericValueError(obj);
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (ho)
            {
                return;
            }
            RadioButton radioButton = sender as RadioButton;
            // CheckedChanged fires for the button being unchecked as well, so only the newly
            // checked one triggers the update.
            if (radioButton != null && radioButton.Checked)
            {
                OnlySurfaceComboboxSelected();
            }
        }

        private void pointCloudGridEntityAndLayer_ValueUpdated(object sender, DataGridViewCellEventArgs e)
        {
            if (ho)
            {
                return;
            }

            // Stale selection hints are cleared before the grid is re-evaluated. The selection and
            // check-change handlers do not clear them.
            g.SetError(bsr, string.Empty);
            g.SetError(bsz, string.Empty);
            OnPointCloudGridEntityAndLayer();
        }

        private void pointCloudGridEntityAndLayer_SelectedRowsChanged(object sender, EventArgs e)
        {
            if (ho)
            {
                return;
            }
            OnPointCloudGridEntityAndLayer();
        }

        private void pointCloudGridEntityAndLayer_CheckedChanged(object sender, EventArgs e)
        {
            if (ho)
            {
                return;
            }
            OnPointCloudGridEntityAndLayer();
        }

        private void xOffsetDistanceEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            if (!HasXOffsetError())
            {
                nd.Focus();
            }
        }

        private void yOffsetDistanceEdit_ValueUpdated(object sender, ValueChangedEventArgs e)
        {
            if (ho)
            {
                return;
            }
            if (!HasYOffsetError())
            {
                bsv.Focus();
            }
        }

        private bool HasCoordinateError(CoordinateEdit coordinateEdit)
        {
            // Both point edits are cleared first, so a duplicate-point hint left on the other edit
            // does not linger after this one is fixed.
            g.SetError(aou, "");
            g.SetError(brg, "");
            Point3D coordinate = coordinateEdit.Coordinate;
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
            {
                g.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidPoint);
                return true;
            }

            Point3D startPoint = aou.Coordinate;
            Point3D topPoint = brg.Coordinate;
            // Duplicates are compared in plan only. Points that differ only in elevation are still
            // rejected.
            if (Point3D.IsDuplicate2D(ref startPoint, ref topPoint))
            {
                g.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidDuplicatePoint);
                return true;
            }
            return false;
        }

        private bool HasBottomCardinalPointError()
        {
            g.SetError(brk, "");
            Point3D coordinate = brk.Coordinate;
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
            {
                g.SetError(brk, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidPoint);
                return true;
            }
            return false;
        }

        private bool HasNumericValueError(NumericEdit numericEdit)
        {
            g.SetError(numericEdit, "");
            double value = numericEdit.Value;
            // Zero is accepted. Only NaN and negative values are flagged.
            if (double.IsNaN(value) || value < 0.0)
            {
                g.SetError(numericEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
                return true;
            }
            return false;
        }

        private bool HasIntervalError(NumericEdit numericEdit)
        {
            g.SetError(numericEdit, "");
            double value = numericEdit.Value;
            // The value is written back with ho set so that the ValueUpdated handlers this
            // assignment fires return early instead of validating and moving focus again. The
            // earlier ho value is restored afterwards, so an outer suppression stays in effect.
            bool previousIgnoreEvents = ho;
            ho = true;
            numericEdit.Value = value;
            ho = previousIgnoreEvents;
            // The (int) check rejects anything below 1 even if MinimumInterval is lower. For
            // example, 0.5 fails because (int)0.5 is 0.
            if (double.IsNaN(value) || value < MinimumInterval || value > MaximumInterval || (int)value < 1)
            {
                g.SetError(numericEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidInterval);
                return true;
            }
            return false;
        }

        private bool HasTopCardinalLineError()
        {
            g.SetError(bri, "");
            IPolyseg polyseg = bri.Entity as IPolyseg;
            PolySeg line = polyseg == null ? null : polyseg.ComputePolySeg();
            if (line == null || line.Length() < 0.0)
            {
                g.SetError(bri, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLine);
                return true;
            }
            return false;
        }

        private bool HasSurfaceProfileError()
        {
            g.SetError(brj, "");
            bool skipElevationCheck;
            PolySeg line = GetSurfaceProfileLine(brj.Entity, out skipElevationCheck);
            if (line == null || line.Length() < 0.0)
            {
                g.SetError(brj, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLine);
                return true;
            }

            // GetSurfaceProfileLine decides through skipElevationCheck whether the line's points
            // must carry valid elevations.
            if (!skipElevationCheck && line.Point3Ds().Any(IsInvalid3DPoint))
            {
                g.SetError(brj, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_Invalid3DLine);
                return true;
            }
            return false;
        }

        private bool HasCrossSectionFiguresError()
        {
            PolySeg line;
            bool visibleOnly;
            List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> figures = ComputeCrossSectionFigures(out line, out visibleOnly);
            // A result in which every figure is empty is treated the same as no result.
            if (figures == null || figures.Count == 0 || figures.All(IsEmptyCrossSectionFigure))
            {
                // The hint goes on bri when bre is checked and on brg otherwise.
                Control control = bre.Checked ? (Control)bri : brg;
                g.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_NorSurfaceCrossSection);
                return true;
            }
            return false;
        }

        private bool HasSelectedDataError()
        {
            g.SetError(bsr, "");
            g.SetError(bsz, "");
            // Entities from both pickers are checked together, so valid data in either one is
            // enough.
            IEnumerable<ISnapIn> entities = bsr.GetSelectedEntities().Concat<ISnapIn>(bsz.GetSelectedEntities());
            if (!entities.Any())
            {
                g.SetError(bsr, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                g.SetError(bsz, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                return true;
            }

            IPointCloudDatabase pointCloudDatabase = null;
            IScanningWorkflowsAdapter scanningWorkflowsAdapter;
            // The adapter is optional. When it cannot be resolved or is disabled,
            // pointCloudDatabase stays null and point cloud regions never count as valid data, so
            // only models with triangles can pass.
            if (((IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out scanningWorkflowsAdapter)
                && scanningWorkflowsAdapter.Enabled(an))
            {
                pointCloudDatabase = scanningWorkflowsAdapter.Provide(an);
            }

            // The first usable entity ends the check with success. A model with zero triangles is
            // skipped rather than failing the whole selection.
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
                        && SurfaceCrossSectionFigureHelper.IsPointCloudRegionVisible(an, region))
                    {
                        return false;
                    }
                }
            }

            // Reached only when no selected entity qualified, so both pickers get the same hint.
            g.SetError(bsr, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
            g.SetError(bsz, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
            return true;
        }
    }
}
