/*
 * Builds the boundary grid from the selected reference mesh, keeps the estimate cells of both
 * grids matched to the chosen standard, and checks the form's inputs. CreateBoundaries refills
 * resultTable from the merged areas of triangleProcessor. It fills each row's Estimate through
 * CompareSlope(bool), which returns the name of the first standard setting that matches both the
 * selected standard combo item and a slope flag. The parameterless CompareSlope rewrites the
 * estimate cells of secondGrid and grid in the same way. The validation methods first clear their
 * previous message, then return true when they record an error through statusProvider or the
 * edit's StatusMessage.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

using Layer = Brimeto.Vce.Core.Components.Layer; using WrapperManager = Brimeto.Vce.UI.Core.WrapperManager;
namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Clear the estimate of every row whose standard is not known.
        /// </summary>
        /// <param name="grid">The grid to check.</param>
        private void SetGridEstimates(UltraGrid grid)
        {
            // Rows whose third cell does not hold a string are skipped; a string that names no
            // entry in standardSettings is blanked, so a row never keeps a standard that is absent
            // from the list.
            foreach (UltraGridRow gridRow in grid.Rows)
            {
                var tolerance = gridRow.Cells[2].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                if (!standardSettings.Exists(setting => setting.Name == tolerance))
                {
                    gridRow.Cells[2].Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Create all boundaries based on the selected mesh
        /// </summary>
        private void CreateBoundaries()
        {
            // Clearing first means every early return below leaves an empty grid rather than areas
            // from an earlier run.
            resultTable.Clear();

            var referenceMesh = SelectedReferenceMesh();
            if (referenceMesh == null)
            {
                ShowHighlight();
                return;
            }

            // The processor is created once and reused; each call only resets its surface,
            // alignment and station inputs.
            if (triangleProcessor == null)
            {
                triangleProcessor = new TriangleProcessor(project);
            }

            var alignment = SelectedHolder();

            triangleProcessor.SurfaceSerial = referenceMesh.SerialNumber;
            // With no profile view selected, the alignment serial passed on is 0.
            triangleProcessor.AlignmentSerial = (uint) (alignment != null? alignment.SerialNumber : 0);

            if (stationRangeCheckBox.Checked)
            {
                triangleProcessor.StartStation = startStationEdit.Distance;
                triangleProcessor.EndStation = endStationEdit.Distance;
            }
            else
            {
                // Both stations are set to -1.0 rather than left alone, so a range from an earlier
                // run with the box checked is not carried over.
                triangleProcessor.StartStation = -1.0;
                triangleProcessor.EndStation = -1.0;
            }

            if (!triangleProcessor.CreateBoundariesFromTin())
            {
                ShowHighlight();
                return;
            }

            // Nr holds the zero-based index into MergedAreas, while Name counts from one: index 0
            // gives Nr 0 and "Area 1". Every new row starts selected.
            for (var index = 0; index < triangleProcessor.MergedAreas.Count; index++)
            {
                var isSlope = triangleProcessor.MergedAreas[index].IsSlope;
                var boundariesRow = resultTable.NewRow();
                boundariesRow["DoSelect"] = true;
                boundariesRow["Nr"] = index;
                boundariesRow["Name"] = string.Format("Area {0}", index + 1);
                boundariesRow["IsSlope"] = isSlope;
                // The estimate is the first standard whose slope flag equals this area's, or empty
                // when no standard is chosen.
                boundariesRow["Estimate"] = CompareSlope(isSlope);

                resultTable.Rows.Add(boundariesRow);
            }

            ShowHighlight();
        }

        /// <summary>
        /// Select the qualifying boundaries
        /// </summary>
        private void SelectedSurfaceBoundaries()
        {
            // A new object is made on every call; stations and alignment are set only when the
            // range box is checked, otherwise they keep the object's defaults.
            boundaryStationRange = new VertexHashFinishedSurfaceObject();

            boundaryStationRange.ApplyStation = stationRangeCheckBox.Checked;
            if (boundaryStationRange.ApplyStation)
            {
                boundaryStationRange.StartStation = startStationEdit.Distance;
                boundaryStationRange.EndStation = endStationEdit.Distance;
                boundaryStationRange.AlignmentSerial = alignmentPicker.SelectedSerialNumber();
            }
        }

        #region Selecting closed strings

        /// <summary>
        /// Method that retrieves all the selectable members
        /// </summary>
        /// <returns>An array of uint containing the serial numbers</returns>
        private uint[] SelectableItems()
        {
            var serialNumbers = new List<uint>();

            GlobalSelection.Items(project);

            // An item is kept only if it is graphical, has at least one intersection polyseg, is
            // not a TextEntity, and its first polyseg is closed; later polysegs are not looked at.
            foreach (ISnapIn item in GlobalSelection.SelectedMembers(project))
            {
                var horizontalLine = item as IRepresentGraphically;

                if (horizontalLine != null)
                {
                    var polySegs = horizontalLine.GetIntersectionPolysegs();
                    if (polySegs != null && polySegs.Length != 0)
                    {
                        if (!(item is TextEntity))
                        {
                            var polySeg = polySegs[0];
                            if (polySeg != null && polySeg.IsClosed)
                            {
                                // The item is cast to IUnique to read its serial number.
                                serialNumbers.Add(((IUnique) item).SerialNumber);
                            }
                        }
                    }
                }
            }

            return serialNumbers.ToArray();
        }

        /// <summary>
        /// Method returns the description of an isnsapin.
        /// </summary> 
        /// <param name="a">The ISnapIn</param>
        /// <returns>The description string.</returns>
        private string DescriptionForSnapIn(ISnapIn a)
        {
            // The text starts with the wrapper's type description; the entity's own description is
            // appended only when it is non-empty, and the layer name only when the layer lookup
            // yields a Layer.
            var uiEntityWrapper = WrapperManager.CreateObject(a);

            var typeDescription = uiEntityWrapper.TypeDescription;

            if (uiEntityWrapper.Description != null && uiEntityWrapper.Description.Length > 0)
            {
                typeDescription += string.Format(StrongTypedStringTable.FinishedSurfaceReportCmdUI_Description_Description, uiEntityWrapper.Description);
            }

            var viewMember = a as IViewMember;

            if (viewMember != null)
            {
                // The layer is resolved through the project's concordance; any other result type
                // adds nothing.
                var layer = project.Concordance.Lookup(viewMember.Layer) as Layer;

                if (layer != null)
                {
                    typeDescription += string.Format(StrongTypedStringTable.FinishedSurfaceReportCmdUI_Description_Layer, layer.Name);
                }
            }

            return typeDescription;
        }

        #endregion

        /// <summary>
        /// Refresh the alignments.
        /// </summary>
        private void RefreshAlignments()
        {
            // Both station edits share the selected profile view as their station provider; with
            // nothing selected, both receive null.
            var selectedHolder = SelectedHolder();

            endStationEdit.StationProvider = (IStationComputation) selectedHolder;
            startStationEdit.StationProvider = (IStationComputation) selectedHolder;
        }

        /// <summary>
        /// Enable or disable the controls that depend on the minimum distance option.
        /// </summary>
        private void UpdateMinBetweenMaxControls()
        {
            // The thinning check box alone decides whether every dependent control is enabled;
            // TabStop follows it so a disabled size edit is skipped when tabbing.
            var isEnabled = thinningOutCheckBox.Checked;

            thinningSizeEdit.Enabled = isEnabled;
            thinningSizeEdit.TabStop = isEnabled;
            measuredRadioButton.Enabled = isEnabled;
            designRadioButton.Enabled = isEnabled;
            gridOutputCheckBox.Enabled = isEnabled;
            inspectionValueComboBox.Enabled = isEnabled;

            UpdateInspectionValueButtonEnabled();

            // Clearing the message when disabled removes a validation error that no longer
            // applies, since UpdateStationDistanceText does not validate a disabled edit.
            if (!isEnabled)
            {
                thinningSizeEdit.StatusMessage = string.Empty;
            }
        }

        /// <summary>
        /// Method returns the selected reference surface.
        /// </summary>
        /// <returns>The selected reference surface.</returns>
        private Model3D SelectedReferenceMesh()
        {
            // Returns null when nothing is selected or the selection is not a Model3D.
            return initialSurfacePicker.SelectedEntity() as Model3D;
        }

        /// <summary>
        /// Method returns the selected holder.
        /// </summary>
        /// <returns>The selected holders.</returns>
        private ProfileView SelectedHolder()
        {
            return alignmentPicker.SelectedEntity() as ProfileView;
        }

        /// <summary>
        /// Update the estimates in the surface event and boundary grids.
        /// </summary>
        private void CompareSlope()
        {
            // With no standard chosen, neither grid is touched.
            if (standardComboBox.SelectedIndex < 0)
            {
                return;
            }

            // In secondGrid the standard name sits in the fifth cell; a name missing from
            // standardSettings falls back to a slope flag of true, so the cell becomes the first
            // standard for slopes.
            foreach (UltraGridRow gridRow in secondGrid.Rows)
            {
                var tolerance = gridRow.Cells[4].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                var isSlope = true;

                var settingIndex = standardSettings.FindIndex(setting => setting.Name == tolerance);
                if (settingIndex >= 0)
                {
                    isSlope = standardSettings[settingIndex].IsSlope;
                }

                gridRow.Cells[4].Value = CompareSlope(isSlope);
            }

            // In grid the fallback slope flag comes from the fourth cell, which is cast to bool; a
            // name found in standardSettings overrides it with that setting's flag.
            foreach (UltraGridRow gridRow in grid.Rows)
            {
                var tolerance = gridRow.Cells[4].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                var isSlope = (bool) gridRow.Cells[3].Value;

                // find the correct boundary for the surface      
                var settingIndex = standardSettings.FindIndex(setting => setting.Name == tolerance);
                if (settingIndex >= 0)
                {
                    isSlope = standardSettings[settingIndex].IsSlope;
                }

                gridRow.Cells[4].Value = CompareSlope(isSlope);
            }
        }

        /// <summary>
        /// Compare the slopes to the desired slope.
        /// </summary>
        /// <param name="isSlope">Define if there is a slope.</param>
        /// <returns>The comparison message.</returns>
        private string CompareSlope(bool isSlope)
        {
            if (standardComboBox.SelectedIndex < 0)
            {
                return string.Empty;
            }

            // A selected item that is not an IEarthworkItem leaves snapin null; Equals(null) on a
            // string is false, so no standard matches and the result is empty.
            var snapin = (IEarthworkItem) standardComboBox.SelectedItem;
            using (var enumerator = standardSettings.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var standard = enumerator.Current;
                    // Settings are checked in list order, and the first one matching both the
                    // earthwork item name and the slope flag wins.
                    if (!standard.EarthworkItem.Name.Equals(snapin != null ? snapin.Name : null))
                    {
                        continue;
                    }

                    if (standard.IsSlope != isSlope)
                    {
                        continue;
                    }

                    return standard.Name;
                }
            }

            return string.Empty;
        }

        #region Adding Closedthreads.

        /// <summary>
        /// Creating the polylines.
        /// </summary>
        /// <param name="name">The name of the line.</param>
        /// <param name="polySeg">The polySeg of the line.</param>
        /// <returns>The entity number.</returns>
        private uint AddClosedLinestring(string name, PolySeg polySeg)
        {
            // The polyline is added to the project objects container, and its serial number is
            // returned for the caller.
            var polyLine = project.GetMemberContainer(MandatoryContainers.ProjectObjects).Add(typeof(PolyLine).GUID) as PolyLine;

            var point3Ds = polySeg.ToPoint3DArray();

            for (var i = 0; i < point3Ds.Length; i++)
            {
                var point3D = point3Ds[i];
                // Only X and Y are copied into the nodes; the Z of each point is dropped.
                polyLine.AddNode(new PolyLine.PolyLineNode {X = point3D.X, Y = point3D.Y});
            }

            polyLine.Closed = true;
            polyLine.Name = name;

            return polyLine.SerialNumber;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Check the reference DTM 
        /// </summary>
        /// <returns>True or false.</returns>
        private bool ValidateReferenceSurface()
        {
            // The old error is cleared first so that a corrected choice no longer shows it; true
            // means an error was recorded.
            statusProvider.SetError(initialSurfacePicker, string.Empty);

            var iMode3D = initialSurfacePicker.SelectedEntity() as IModel3D;

            // A missing reference surface is an error, unlike the design surface below.
            if (iMode3D == null)
            {
                statusProvider.SetError(initialSurfacePicker, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoSurfaceDefined);
                return true;
            }

            if (!iMode3D.IsConstructed)
            {
                statusProvider.SetError(initialSurfacePicker, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the design DTM 
        /// </summary>
        /// <returns>True or false.</returns>
        private bool ValidateDesignSurface()
        {
            statusProvider.SetError(finalEntityPicker, string.Empty);

            var iMode3D = finalEntityPicker.SelectedEntity() as IModel3D;

            // The design surface is optional: with none selected there is no error.
            if (iMode3D == null) return false;

            // Choosing the same entity as the reference is reported before the construction check,
            // so it takes priority over the empty-surface message.
            if (initialSurfacePicker.SelectedSerialNumber() == finalEntityPicker.SelectedSerialNumber())
            {
                statusProvider.SetError(finalEntityPicker, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_SameSurfaceDefined);
                return true;
            }

            if (!iMode3D.IsConstructed)
            {
                statusProvider.SetError(finalEntityPicker, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the Input of the station distance.
        /// </summary>
        /// <returns>True or false.</returns>
        private bool UpdateStationDistanceText()
        {
            thinningSizeEdit.StatusMessage = string.Empty;
            // A disabled size edit is never reported as invalid.
            if (!thinningSizeEdit.Enabled)
            {
                return false;
            }

            // NaN and values of zero or below are errors and left unchanged; only positive values
            // are clamped below.
            if (double.IsNaN(thinningSizeEdit.Value))
            {
                thinningSizeEdit.StatusMessage = StrongTypedStringTable.FinishedSurfaceReport_InvalidValue;
                return true;
            }

            if (thinningSizeEdit.Value <= 0.0)
            {
                thinningSizeEdit.StatusMessage = StrongTypedStringTable.FinishedSurfaceReport_EnterBiggerZero;
                return true;
            }

            // Positive values are clamped to the range 0.05 to 1000 without an error: 2000 becomes
            // 1000, 0.01 becomes 0.05, and 3.5 stays as it is.
            if (thinningSizeEdit.Value > 1000.0)
            {
                thinningSizeEdit.Value = 1000.0;
            }

            if (thinningSizeEdit.Value < 0.05)
            {
                thinningSizeEdit.Value = 0.05;
            }

            return false;
        }

        /// <summary>
        /// Check the selected boundary.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ValidateMemberSelectionBoundary()
        {
            statusProvider.SetError(memberSelection, string.Empty);

            // When the closed-polyline check, called with true, returns false, the selection
            // control gets the BoundaryNotSelected error and the method returns true.
            if (!CheckSelectedSurfaceIdsForClosedPolylines(true))
            {
                statusProvider.SetError(memberSelection, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
                return true;
            }

            return false;
        }

        #endregion
    }

}
