/*
 * Handles several jobs for the finished-surface report dialog: choosing which slope edges to
 * highlight, merging overlapping sloped and superelevation polysegs, measuring an outline's net
 * area after its holes, reacting to model and option events, and running the OK flow. Edge
 * selection reads vertex and hole index lists grouped by standard index and tests them against the
 * triangle processor's slope-edge set. The two event handlers are added in AfterToolCommandReplace
 * and removed in DeinitEvents, and both methods read the shared isHooked flag; Dispose calls
 * DeinitEvents. OnOk validates the inputs, runs a preview or builds the report under a progress
 * bar, and commits the transaction only when the report succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Reports;
using GARTEBEX.ViewModel.Helpers;
using Brimeto.DiskIO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;

using SlopeEdge = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.LineKey; using VertexHoleMapper = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleData; using VertexHoleMapperList = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleAreas;
using HoleIndices = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleDataList; using PointInPolysegResult = Brimeto.Vce.Geometry.PolySeg.PolySeg.PointInPolysegResults;
namespace GARTEBEX.UI.Commands
{
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
        /// <summary>
        /// Returns the sloped edges to highlight. An edge counts only if it is in the set from
        /// CreateSlopeEdgesHashSet. When IsSlopeEdgeExcluded is set, every such edge on a slope standard is
        /// returned. Otherwise only edges that two slope outlines share, that lie on a slope hole
        /// boundary, or that a non-slope outline also touches are returned.
        /// </summary>
        private HashSet<SlopeEdge> GetSlopeEdgesHashSet(Dictionary<int, VertexHoleMapperList> superelevationPointVerticesAndHoles, List<StandardSetting> standards) {
            HashSet<SlopeEdge> slopedEdgesHashSet = new HashSet<SlopeEdge>();
            var slopeEdgesHashSet = this.triangleProcessor.CreateSlopeEdgesHashSet();
            HashSet<SlopeEdge> slopedEdgesWithHighlight = new HashSet<SlopeEdge>();
            // Each dictionary key is used as an index into standards, so every key must be a valid
            // position in that list.
            foreach (int standardIndex in superelevationPointVerticesAndHoles.Keys)
            {
                if (standards[standardIndex].IsSlope)
                {
                    foreach (VertexHoleMapper vertexHoleMapper in superelevationPointVerticesAndHoles[standardIndex])
                    {
                        for (int index = 0; index + 1 < vertexHoleMapper.VertexIndices.Count; ++index)
                        {
                            // Consecutive index pairs form the edges, so n indices give n-1 edges
                            // and no closing edge from the last index back to the first; for
                            // example [4, 7, 9] yields (4,7) and (7,9).
                            SlopeEdge slopeEdge = new SlopeEdge(vertexHoleMapper.VertexIndices[index], vertexHoleMapper.VertexIndices[index + 1]);
                            if (!slopeEdgesHashSet.Contains(slopeEdge))
                                continue;
                            // The first time an edge is seen it only enters the seen set; a second
                            // sighting, from another slope outline or the same one, promotes it to
                            // the highlight set.
                            if (!slopedEdgesHashSet.Contains(slopeEdge))
                                slopedEdgesHashSet.Add(slopeEdge);
                            else if (!slopedEdgesWithHighlight.Contains(slopeEdge))
                                slopedEdgesWithHighlight.Add(slopeEdge);
                        }
                        foreach (HoleIndices hole in vertexHoleMapper.Holes)
                        {
                            for (int index = 0; index + 1 < hole.Count; ++index)
                            {
                                SlopeEdge slopeEdge = new SlopeEdge(hole[index], hole[index + 1]);
                                // Hole boundary edges skip the two-sightings rule and go straight
                                // into both sets once they pass the slope-edge filter.
                                if (slopeEdgesHashSet.Contains(slopeEdge))
                                {
                                    if (!slopedEdgesHashSet.Contains(slopeEdge))
                                        slopedEdgesHashSet.Add(slopeEdge);
                                    if (!slopedEdgesWithHighlight.Contains(slopeEdge))
                                        slopedEdgesWithHighlight.Add(slopeEdge);
                                }
                            }
                        }
                    }
                }
            }
            // This early return gives every filtered slope edge and skips the non-slope pass
            // below.
            if (this.IsSlopeEdgeExcluded)
                return slopedEdgesHashSet;
            foreach (int key in superelevationPointVerticesAndHoles.Keys)
            {
                if (!standards[key].IsSlope)
                {
                    foreach (VertexHoleMapper vertexHoleMapper in superelevationPointVerticesAndHoles[key])
                    {
                        for (int index = 0; index + 1 < vertexHoleMapper.VertexIndices.Count; ++index)
                        {
                            SlopeEdge slopeEdge = new SlopeEdge(vertexHoleMapper.VertexIndices[index], vertexHoleMapper.VertexIndices[index + 1]);
                            // A non-slope outline can only promote edges that a slope outline
                            // already contributed; its other edges are ignored.
                            if (slopedEdgesHashSet.Contains(slopeEdge) && !slopedEdgesWithHighlight.Contains(slopeEdge))
                                slopedEdgesWithHighlight.Add(slopeEdge);
                        }
                    }
                }
            }
            return slopedEdgesWithHighlight;
        }

        /// <summary>
        /// Searches for a superelevation polyseg whose central point lies inside a sloped polyseg
        /// and which SubtractInverseIntersectingPolyLines can handle. On success both are removed,
        /// the resulting pieces are appended to slopedPolyses, and the search restarts from the
        /// beginning. Every restart removes one superelevation polyseg, so the recursion depth is
        /// at most the starting count of superelevationPolyses.
        /// </summary>
        private void ClearInterferingPolylines(List<PolySeg> slopedPolyses, List<PolySeg> superelevationPolyses) {
            bool merged = false;
            for (int index1 = 0; index1 < slopedPolyses.Count; ++index1) {
                PolySeg slopedPolyse = slopedPolyses[index1];
                for (int index2 = 0; index2 < superelevationPolyses.Count; ++index2) {
                    PolySeg superelevationPolyse = superelevationPolyses[index2];
                    double area;
                    Point3D centralPoint;
                    Side side;
                    superelevationPolyse.Area(out area, out centralPoint, out side);
                    // Superelevation polysegs with zero or negative area are never merged.
                    if (area <= 0.0)
                        continue;
                    if (slopedPolyse.PointInPolyseg(centralPoint) != PointInPolysegResult.Inside)
                        continue;
                    PolySeg[] organizedEdge = null;
                    if (!SubtractInverseIntersectingPolyLines(slopedPolyse, superelevationPolyse, ref organizedEdge))
                        continue;
                    merged = true;
                    // The loops stop after these list changes because the indices they hold no
                    // longer match the shifted lists; the recursive call rescans the updated
                    // lists.
                    slopedPolyses.RemoveAt(index1);
                    superelevationPolyses.RemoveAt(index2);
                    slopedPolyses.AddRange(organizedEdge);
                    break;
                }
                if (merged)
                    break;
            }
            if (!merged)
                return;
            this.ClearInterferingPolylines(slopedPolyses, superelevationPolyses);
        }

        /// <summary>
        /// Returns the outline area minus the summed hole areas, or -1 when the boundary polyseg
        /// cannot be built, its area is NaN or zero, or the holes cover the whole area. Holes whose
        /// polyseg is null or whose area is NaN or zero are skipped. Example: outline 100 with
        /// holes 30 and 20 gives 50; holes 60 and 40 sum to 100, which is not less than 100, so the
        /// result is -1.
        /// </summary>
        private double ExpectedUsedCutSuperelevationArea(Model3D model, VertexHoleMapper polyObject) {
            double area;
            Point3D centralPoint;
            Side side;
            PolySeg polyseg = polyObject.VertexIndices.CreateBoundaryPolyseg(model);
            if (polyseg == null)
                return -1.0;
            polyseg.Area(out area, out centralPoint, out side);
            if (double.IsNaN(area) || area == 0.0)
                return -1.0;
            double holesArea = 0.0;
            for (int holeIndex = 0; holeIndex < polyObject.Holes.Count; ++holeIndex) {
                PolySeg polyObject1 = polyObject.Holes[holeIndex].CreateBoundaryPolyseg(model);
                if (polyObject1 != null) {
                    double holeArea;
                    Point3D centralPoint1;
                    Side side1;
                    polyObject1.Area(out holeArea, out centralPoint1, out side1);
                    if (!double.IsNaN(holeArea) && holeArea != 0.0)
                        holesArea += holeArea;
                }
            }
            if (area > holesArea)
                return area - holesArea;
            return -1.0;
        }

        /// <summary>
        /// isHooked guards against subscribing twice, which would run each handler once per extra
        /// subscription. DeinitEvents reads the same flag so it unsubscribes only what was added.
        /// </summary>
        private void AfterToolCommandReplace() {
            if (this.isHooked)
                return;
            ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(this.ProjectModelEvents_EntityEdited);
            OptionsManager.OptionValueChanged += new OptionsEventHandler(this.OptionsManager_OptionValueChanged);
            this.isHooked = true;
        }

        private void DeinitEvents() {
            if (!this.isHooked)
                return;
            OptionsManager.OptionValueChanged -= new OptionsEventHandler(this.OptionsManager_OptionValueChanged);
            ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(this.ProjectModelEvents_EntityEdited);
            this.isHooked = false;
        }

        private void ProjectModelEvents_EntityEdited(object sender, EntityEventArgs e) {
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject((IProject)this.project);
            // An edit to the project's construction-commands settings object reloads the settings
            // and refreshes the explorer bar.
            if (e.EntitySerialNumber == settings.SerialNumber) {
                this.ReloadSettings();
                this.EnableExplorerbarAndUpdateSubGradeHashTable();
            }
            // This check is separate from the one above, so one edit can trigger both actions.
            if (this.finalEntityPicker.EntitySerialNumbers.ContainsValue(e.EntitySerialNumber))
                PointCloudFeatureHelper.RemoveNonExposedPointCloud(this.project, this.finalEntityPicker);
        }

        private void OptionsManager_OptionValueChanged(OptionValueChangeArgs eventArgs) {
            // Only a change to the highlight color or the line thickness scale redraws the
            // highlight; other option changes are ignored.
            if (!EnvironmentGeneral.HighlightColorChanged(eventArgs) && !EnvironmentGeneral.LineThicknessScaleChanged(eventArgs))
                return;
            this.ShowHighlight();
        }

        protected override void Dispose(bool disposing) {
            // The components check decides whether events are unsubscribed. If components is null, static
            // ModelEvents and OptionsManager keep a reference to this dialog.
            if (disposing && this.components != null) {
                this.DeinitEvents();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Without this guard the designer surface would run the command setup and the picker
            // configuration.
            if (this.DesignMode)
                return;
            this.OnToolCommandReplace(false);
            // Caps the drop-down list at 50 visible entries before it scrolls.
            this.initialSurfacePicker.MaxDropDownItems = 50;
            this.finalEntityPicker.MaxDropDownItems = 50;
            this.standardComboBox.Focus();
         }

        private void OnChangedBeforeOrAfterCellActivate(object sender, CancelableGroupEventArgs e) {
            // Any ShowExpansionIndicator value other than an explicit True, including the default,
            // cancels the group change.
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
                e.Cancel = true;
        }

        private void OnOk(object sender, EventArgs e) {
            // Each validator returns true when it finds a problem. Because || short-circuits, the
            // first failing check ends the method and later checks do not run.
            if (this.ValidateReferenceSurface() || this.ValidateDesignSurface() || this.HasInvalidSettings())
                return;
            // The tab at index 1 gets the detection, output boundary and report settings checks;
            // every other tab gets the member selection boundary check.
            if (this.reportTabControl.SelectedTab.Index == 1)
            {
                if (this.CheckDetectionSettings() || this.CheckOutputBoundary() || this.CheckReportSettings())
                    return;
            }
            else if (this.ValidateMemberSelectionBoundary())
                return;

            // Disabling both buttons blocks a second click while the work runs. The preview path
            // and the failure path enable them again.
            Ok.Enabled = false;
            Cancel.Enabled = false;
            // The first OK with preview checked and previewOk false only processes the top layer
            // and keeps the dialog open.
            if (this.previewCheckBox.Checked && !this.previewOk)
            {
                this.ProcessTopLayer();
                Ok.Enabled = true;
                Cancel.Enabled = true;
                return;
            }

            bool isSuccessful = false;
			try
			{
				ITransactionControl transactionManager = project.TransactionManager;
				// The end mark below is reached only if nothing inside the using block throws.
				transactionManager.AddBeginMark(default(CommandGranularity), Command.Caption);
				using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
				{
					Cursor cursor = Cursor;
					// A new view is created for each run, handed to the report as its DrawForm,
					// and disposed in the finally block together with restoring the cursor and the
					// highlight.
					Hoops2dView drawForm = new Hoops2dView();
					try
					{
						HideHighlight();
						Cursor = Cursors.WaitCursor;
						FinishedSurfaceReport finishedSurfaceReport = ReportManager.CreateReport(typeof(FinishedSurfaceReport).GUID, (IProject)project) as FinishedSurfaceReport;
						if (finishedSurfaceReport != null)
						{
							InitializeReport(finishedSurfaceReport);
							finishedSurfaceReport.DrawForm = drawForm;
							// CreateReport runs under the main window's progress bar; Successed
							// and ErrorMessage are read only after it returns.
							BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(finishedSurfaceReport.CreateReport), true);
							isSuccessful = finishedSurfaceReport.Successed;
							if (isSuccessful)
							{
								OnReportCompleted();
							}
							else if (!string.IsNullOrEmpty(finishedSurfaceReport.ErrorMessage))
							{
								VceMessageBox.ShowInformation(finishedSurfaceReport.ErrorMessage);
							}
						}

						if (isSuccessful)
						{
							// Commit is called only when the report succeeded; on failure the
							// using block disposes the transaction call without committing.
							transactMethodCall.Commit();
						}
					}
					finally
					{
						Cursor = cursor;
						drawForm.Dispose();
						ShowHighlight();
					}
				}
				transactionManager.AddEndMark(default(CommandGranularity));
			}
			finally
			{
				// On success the global selection is cleared and the command closes. On failure,
				// including an exception, the buttons are enabled again so the user can correct
				// the inputs and retry, and any exception still propagates.
				if (isSuccessful)
				{
					((ISelectionOfEntities)GlobalSelection.Items((IProject)project)).Clear();
					CloseCommand();
				}
				else
				{
					Ok.Enabled = true;
					Cancel.Enabled = true;
				}
			}
		}

		private void OnEntitySelectionChanged(object sender, EventArgs e) {
            this.UpdateEntityDependentControls();
        }

		private void OnSettingsValueChanged(object sender, EventArgs e) {
            this.HasInvalidSettings();
        }

		private void OnMeasuredCheckedChanged(object sender, EventArgs e) {
            this.FillInspectionValues();
        }

		private void OnGridCheckedChanged(object sender, EventArgs e) {
            this.FillInspectionValues();
        }

		private void OnEditColorsClick(object sender, EventArgs e) {
            // The colors dialog is modal, and the using block disposes it when it closes.
            using (EditFinishedReportColors editFinishedReportColors = new EditFinishedReportColors())
            {
                editFinishedReportColors.ShowDialog();
            }
        }

		/// <summary>
		/// Rebuilds the inspection value choices from whichever radio button is both enabled and
		/// checked. Measured mode uses the measured value list. Design mode uses the grid list,
		/// plus Thickness when the final entity is a Model3D. If neither button qualifies, the
		/// combo box is left empty with no selection.
		/// </summary>
		private void FillInspectionValues() {
            FinishedSurfaceReport.InspectionValue[] inspectionValues;
            this.inspectionValueComboBox.SuspendLayout();
            this.inspectionValueComboBox.Items.Clear();
            inspectionValues = null;
            if (this.measuredRadioButton.Enabled && this.measuredRadioButton.Checked)
            {
                inspectionValues = FinishedSurfaceReport.MeasuredInspectionValueType;
            }
            else if (this.designRadioButton.Enabled && this.designRadioButton.Checked)
            {
                // ToList makes a new list, so adding Thickness does not change the shared static
                // grid array.
                List<FinishedSurfaceReport.InspectionValue> gridValues = FinishedSurfaceReport.GridInspectionValueType.ToList();
                if (this.finalEntityPicker.SelectedEntity() is Model3D)
                    gridValues.Add(FinishedSurfaceReport.InspectionValue.Thickness);
                inspectionValues = gridValues.ToArray();
            }
            if (inspectionValues != null)
            {
                foreach (FinishedSurfaceReport.InspectionValue inspectionValue in inspectionValues)
                    this.inspectionValueComboBox.Items.Add(this.GetInspectionValueText(inspectionValue));
                this.inspectionValueComboBox.SelectedIndex = 0;
            }
            this.inspectionValueComboBox.ResumeLayout();
        }
    }
}
