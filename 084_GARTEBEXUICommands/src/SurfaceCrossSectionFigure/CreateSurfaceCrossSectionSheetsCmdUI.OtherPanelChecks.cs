/*
 * Validation checks and a few event handlers for a dialog that builds surface cross-section sheets
 * from selected surfaces, lines and sheet settings. Each check tests the current input and returns
 * true when it is unusable; most first clear the stale error on their control and report a new
 * message through statusProvider only when m_ShowErrors is set. The checks that take an out
 * parameter also name the control at fault. The table checks hold m_IsUpdating true while they
 * select and scroll to the offending row, then restore it and call RefreshDialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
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
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// The check runs only for edits made while m_IsUpdating is false; its return value is
        /// dropped, so the call matters only for the error text it sets or clears.
        /// </summary>
        private void m_HorizontalSpacingEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!m_IsUpdating)
            {
                IsHorizontalSpacingInvalid();
            }
        }

        private void m_VerticalSpacingEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!m_IsUpdating)
            {
                IsVerticalSpacingInvalid();
            }
        }

        /// <summary>
        /// Ok is disabled while CreateSheets runs and enabled again once it returns.
        /// </summary>
        private void SetOnCommitFields(object sender, EventArgs e)
        {
            Ok.Enabled = false;
            CreateSheets();
            Ok.Enabled = true;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// A row counts as invalid when its line yields no PolySeg, has a point with Z outside
        /// ±1E+20 (unless GetLinePolySeg sets flag), or is shorter than 10. Rows whose Tag is not a
        /// uint are skipped, and in boundary-picking mode no row is checked.
        /// </summary>
        private bool HasInvalidLine()
        {
            statusProvider.SetError(m_EntityTable, "");
            if (m_PickBoundaryButton.Checked)
            {
                return false;
            }
            foreach (DataGridViewRow item in (IEnumerable)m_EntityTable.Rows)
            {
                object tag = item.Tag;
                if (!(tag is uint num))
                {
                    continue;
                }
                bool flag;
                PolySeg polySeg = GetLinePolySeg(project.Concordance.Lookup(num), out flag);
                // Example: a line of length 8.0 with sane elevations still fails the final length
                // test, so the method returns true for that row.
                if (polySeg != null && (flag || !polySeg.Point3Ds().Any((Point3D point) => point.Z < -1E+20 || point.Z > 1E+20)) && !(polySeg.Length() < 10.0))
                {
                    continue;
                }
                // The prior m_IsUpdating value is restored rather than set to false, so a caller
                // that was already updating keeps its state after the row is selected, scrolled
                // into view and deselected.
                bool isUpdating = m_IsUpdating;
                if (m_ShowErrors)
                {
                    m_IsUpdating = true;
                    item.Selected = true;
                    m_EntityTable.FirstDisplayedScrollingRowIndex = item.Index;
                    m_EntityTable.ClearSelection();
                    statusProvider.SetError(m_EntityTable, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_Invalid3DLine);
                    m_IsUpdating = isUpdating;
                    RefreshDialog();
                }
                // The first invalid row ends the scan, whether or not its error is shown.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validation runs in three stages: something must be selected in either source, at least
        /// one selection must be a usable surface, and every table row must resolve to a surface
        /// and a valid cross-section. invalidControl stays null when the method returns false.
        /// </summary>
        private bool HasInvalidSurfaces(out Control invalidControl)
        {
            statusProvider.SetError(m_SurfaceOriginalSource, "");
            statusProvider.SetError(m_SurfaceNewSource, "");
            IEnumerable<ISnapIn> enumerable = m_SurfaceOriginalSource.GetSelectedEntities().Concat(m_SurfaceNewSource.GetSelectedEntities());
            invalidControl = null;
            if (!enumerable.Any())
            {
                invalidControl = m_SurfaceOriginalSource;
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_SurfaceOriginalSource, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                    statusProvider.SetError(m_SurfaceNewSource, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                }
                return true;
            }
            // The database is resolved only when the scanning service is registered and enabled
            // for the project; while it is null, point cloud regions never count as usable.
            IPointCloudDatabase pointCloudDatabase = null;
            if (((IManageLifetimeScope)Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out var service) && service.Enabled(project))
            {
                pointCloudDatabase = service.Provide(project);
            }
            // One usable entity is enough: a model with at least one triangle, or a visible point
            // cloud region with points.
            bool flag = false;
            foreach (ISnapIn item in enumerable)
            {
                if (item is IModel3D model3D)
                {
                    if (((IModel3DBasic)model3D).NumberOfTriangles > 0)
                    {
                        flag = true;
                    }
                }
                else if (pointCloudDatabase != null && item is IExposedPointCloudRegion exposedPointCloudRegion && ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)exposedPointCloudRegion).Integration.PointCount > 0L && SurfaceCrossSectionFigureHelper.IsPointCloudRegionVisible(project, exposedPointCloudRegion))
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                invalidControl = m_SurfaceOriginalSource;
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_SurfaceOriginalSource, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                    statusProvider.SetError(m_SurfaceNewSource, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                }
                return true;
            }
            // Unlike HasInvalidLine, a row whose Tag is not a uint is treated as invalid here.
            DataGridViewRow dataGridViewRow = null;
            foreach (DataGridViewRow item2 in (IEnumerable)m_EntityTable.Rows)
            {
                object tag = item2.Tag;
                if (!(tag is uint num))
                {
                    dataGridViewRow = item2;
                    break;
                }
                if (GetCrossSectionSurface(num, false) == null)
                {
                    dataGridViewRow = item2;
                    break;
                }
                if (!IsValidCrossSection(num, out var _, out var _, out var _))
                {
                    dataGridViewRow = item2;
                    break;
                }
            }
            if (dataGridViewRow == null)
            {
                return false;
            }
            // With errors hidden the method returns true while invalidControl is still null,
            // because it is set only on the reporting path below.
            if (!m_ShowErrors)
            {
                return true;
            }
            bool isUpdating = m_IsUpdating;
            m_IsUpdating = true;
            statusProvider.SetError(m_EntityTable, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NorSurfaceCrossSection);
            dataGridViewRow.Selected = true;
            m_EntityTable.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
            m_EntityTable.ClearSelection();
            m_IsUpdating = isUpdating;
            invalidControl = m_EntityTable;
            RefreshDialog();
            return true;
        }

        /// <summary>
        /// The error text is set whether or not m_ShowErrors is set. m_IsUpdating is held true
        /// while the selection is enumerated and restored on both exits; a single IPolyseg member
        /// is enough to pass.
        /// </summary>
        private bool HasNoLineSelected()
        {
            bool isUpdating = m_IsUpdating;
            m_IsUpdating = true;
            statusProvider.SetError(m_LineSelection, "");
            foreach (ISnapIn item in m_LineSelection.SelectedMembers(project))
            {
                if (item is IPolyseg)
                {
                    m_IsUpdating = isUpdating;
                    return false;
                }
            }
            m_IsUpdating = isUpdating;
            statusProvider.SetError(m_LineSelection, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NoValidLine);
            return true;
        }

        /// <summary>
        /// The prefix passes if it parses as an int or contains the two characters "!#" (the
        /// pattern's class holds only '#'). Example: "12" and "A!#" pass, while "abc" and an empty
        /// box fail.
        /// </summary>
        private bool HasInvalidStationingPrefix()
        {
            statusProvider.SetError(m_StationingPrefixEdit, "");
            string value = m_StationingPrefixEdit.Text;
            if (int.TryParse(value, out var _))
            {
                return false;
            }
            if (Regex.IsMatch(value, "![#]"))
            {
                return false;
            }
            if (m_ShowErrors)
            {
                statusProvider.SetError(m_StationingPrefixEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSymbol);
            }
            return true;
        }

        /// <summary>
        /// NaN, zero and negatives are rejected by the 1E-10 floor; for example 0.5 passes and 0.0
        /// fails.
        /// </summary>
        private bool IsHorizontalSpacingInvalid()
        {
            statusProvider.SetError(m_HorizontalSpacing, "");
            double distance = m_HorizontalSpacing.Distance;
            if (double.IsNaN(distance) || distance <= 1E-10)
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_HorizontalSpacing, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
                }
                return true;
            }
            return false;
        }

        private bool IsVerticalSpacingInvalid()
        {
            statusProvider.SetError(m_VerticalSpacing, "");
            double distance = m_VerticalSpacing.Distance;
            if (double.IsNaN(distance) || distance <= 1E-10)
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_VerticalSpacing, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Horizontal spacing is checked first, and when it fails the vertical check is skipped, so
        /// the vertical control keeps whatever error text it had.
        /// </summary>
        private bool HasInvalidSpacing(out Control invalidControl)
        {
            invalidControl = null;
            if (IsHorizontalSpacingInvalid())
            {
                invalidControl = m_HorizontalSpacing;
                return true;
            }
            if (IsVerticalSpacingInvalid())
            {
                invalidControl = m_VerticalSpacing;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure decides invalidControl. The stationing
        /// symbol is checked only when m_DontUseBoundaryButton is checked, while the boundary
        /// buffer is checked in every case.
        /// </summary>
        private bool HasInvalidSheetSettings(out Control invalidControl)
        {
            invalidControl = null;
            if (m_SheetSetEntityPicker.SelectedEntity() == null)
            {
                invalidControl = m_SheetSetEntityPicker;
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_SheetSetEntityPicker, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSheet);
                }
                return true;
            }
            if (IsRotationInvalid())
            {
                invalidControl = m_RotationDeg;
                return true;
            }
            // A failure of either coordinate reports m_TextToEdit, and if the From check fails the
            // To check is short-circuited.
            if (IsCoordinateInvalid(m_TextFromEdit, false) || IsCoordinateInvalid(m_TextToEdit, true))
            {
                invalidControl = m_TextToEdit;
                return true;
            }
            if (IsDistanceInvalid(m_OverheadEdit))
            {
                invalidControl = m_OverheadEdit;
                return true;
            }
            if (IsDistanceInvalid(m_TextOffsetEdit))
            {
                invalidControl = m_TextOffsetEdit;
                return true;
            }
            if (m_DontUseBoundaryButton.Checked && IsNumberInvalid(m_StationingSymbolEdit))
            {
                invalidControl = m_StationingSymbolEdit;
                return true;
            }
            if (IsNumberInvalid(m_BoundaryBufferEdit))
            {
                invalidControl = m_BoundaryBufferEdit;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both sheet text limits must exceed 5.7153 times the style's sheet height. Example: a
        /// height of 2.0 needs limits above 11.4306, so a limit of 11.0 fails. No stale error is
        /// cleared first.
        /// </summary>
        private bool IsTextTooBig()
        {
            double textHeight = 0.0;
            GetSheetTextLimits(out double firstLimit, out double secondLimit);
            textHeight = m_TextStyleEdit.SelectedStyle().GetSheetHeight(project);
            if (firstLimit - textHeight * 5.7153 < 1E-10 || secondLimit - textHeight * 5.7153 < 1E-10)
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(m_TextStyleEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_TextToBig);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The accepted range is -4380 to 4380 inclusive, and NaN is rejected. The message is
        /// formatted with the upper bound first.
        /// </summary>
        private bool IsRotationInvalid()
        {
            double num = m_RotationDeg.Value;
            int num2 = 4380;
            int num3 = -4380;
            statusProvider.SetError(m_RotationDeg, "");
            if (!double.IsNaN(num) && !(num > num2) && !(num < num3))
            {
                return false;
            }
            if (m_ShowErrors)
            {
                statusProvider.SetError(m_RotationDeg, string.Format(StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidNoFormat, num2, num3));
            }
            return true;
        }

        /// <summary>
        /// Errors on both text coordinates are cleared, whichever one is passed. The checks run in
        /// order: X or Y is NaN; then, when checkDuplicate is set, From and To lie less than 10
        /// apart in 2D; then the point falls outside the printed sheet.
        /// </summary>
        private bool IsCoordinateInvalid(CoordinateEdit coordinateEdit, bool checkDuplicate)
        {
            statusProvider.SetError(m_TextFromEdit, "");
            statusProvider.SetError(m_TextToEdit, "");
            Point3D coordinate3D = coordinateEdit.Coordinate;
            if (double.IsNaN(coordinate3D.X) || double.IsNaN(coordinate3D.Y))
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPoint);
                }
                return true;
            }
            Point3D point3D = m_TextFromEdit.Coordinate;
            Point3D point3D2 = m_TextToEdit.Coordinate;
            // Example: From (5,5) and To (12,5) are 7 apart, so the To edit gets the
            // duplicate-point error.
            if (checkDuplicate && Line2D.Length(ref point3D, ref point3D2) < 10.0)
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidDuplicatePoint);
                }
                return true;
            }
            // The range test applies only when the picked entity is a SheetSetBase; a coordinate
            // of exactly 0 is rejected, while one equal to the printed width or height passes.
            if (m_SheetSetEntityPicker.SelectedEntity() is SheetSetBase sheetSetBase && (coordinate3D.X < 1E-10 || coordinate3D.Y < 1E-10 || coordinate3D.X > sheetSetBase.PrintedWidth || coordinate3D.Y > sheetSetBase.PrintedHeight))
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(coordinateEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPointRange);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the spacing checks, zero is accepted here; only NaN and negative values fail.
        /// </summary>
        private bool IsNumberInvalid(NumericEdit numericEdit)
        {
            statusProvider.SetError(numericEdit, "");
            double value = numericEdit.Value;
            if (double.IsNaN(value) || value < 0.0)
            {
                if (m_ShowErrors)
                {
                    statusProvider.SetError(numericEdit, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
                }
                return true;
            }
            return false;
        }
    }
}
