/*
 * Validation and synchronisation helpers for the cross-section-to-3D command panel. The run/save
 * checks require a detection result list with at least one checked entry and at least one entry
 * not marked existing. Each checked entry's station, center line, datum line and elevation are
 * then validated. Every check first clears its control's error on statusProvider, so stale
 * messages disappear, and sets a message only when bShowErrorMessage is true. The checks read
 * IsProjection and StationDistance, which UpdateSelectionForResult and
 * UpdateCurrentDetectionResultStationRange refresh from the list view checkboxes and station text.
 */
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// The loop is bounded by both the row count and the data count, so a length mismatch never
        /// indexes past either list. Entries with empty station text keep their previous
        /// StationDistance.
        /// </summary>
        private void UpdateCurrentDetectionResultStationRange()
        {
            //I.
            for (int i = 0; i < resultListView.Items.Count && i < AutoDetectionResultDatas.Count; ++i)
            {

                //II.
                var CurrentResult = AutoDetectionResultDatas[i];

                if (!string.IsNullOrEmpty(CurrentResult.StationText))
                {
                    CurrentResult.StationDistance = ParseStation(NormalizeText(CurrentResult.StationText));
                }
            }
        }

        //To check whether the current detection result is valid to run or save.
        private bool CheckContentOfDetectionUIIsValid(bool bShowErrorMessage = false)
        {
            //I.
            //To check the validity of detection result.
            //A.Clear current error messages.
            { 
                // Both errors are cleared up front, so a successful check also removes messages
                // from an earlier failed run.
                this.statusProvider.SetError(this.detectButton, string.Empty);
                this.statusProvider.SetError(this.resultListView, string.Empty);
            }

            //B.Check the result.
            if (this.AutoDetectionResultDatas == null || this.AutoDetectionResultDatas.Count == 0)
            {
                // A null list and an empty list both mean detection has not been run, and that
                // message is attached to the detect button rather than the list.
                if (bShowErrorMessage)
                {
                   this.statusProvider.SetError(this.detectButton, StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_DetectionHasNotBeenExecutedYet);
                }

                return false;
            }
            else if(this.AutoDetectionResultDatas.Where(x => x.IsProjection)
                    .Count().Equals(0))
            {
                // Fails when no entry is checked, for example three results that are all
                // unchecked.
                if(bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.resultListView, StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_NoCrossSectionChecked);
                }

                return false;
            }
            else if(this.AutoDetectionResultDatas.Where(x => !x.IsExisting)
                    .Count().Equals(0))
            {
                // Fails only when every entry is marked existing. This test and the previous one
                // look at the whole list separately, so the checked entry and the non-existing
                // entry need not be the same.
                if(bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.resultListView, StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_DetectionResultHasNotChanged);
                }

                return false;
            }

            //II.
            return true;
        }

        //To check the view validity. 
        private bool CheckViewIsValid(bool bShowErrorMessage = false)
        {
            //I.
            if (this.layerIndex == 0)
            {
                // A layer index of 0 fails silently, even when bShowErrorMessage is true.
                return false;
            }
            else if (this.GetCrossSectionViewFromSerial() == null)
            {
                if(bShowErrorMessage)
                {
                    // Unlike the other checks, this one reports through a message box instead of
                    // the status provider.
                    VceMessageBox.ShowError(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_InvalidView);
                }

                return false;
            }

            //II.
            return true;
        }

        //To check whether the current checkbox of list view are filled.
        private bool CheckCheckboxesAreValid(bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.resultListView, string.Empty);

            //II.
            foreach(var CurrentResult in this.AutoDetectionResultDatas.Select((value, index) => new { value, index }))
            {
                // Unchecked entries are skipped entirely.
                if(CurrentResult.value.IsProjection)
                {
                    // The && operators short-circuit, so only the first failing check for an entry
                    // sets an error. Later checks are not run, so their controls are neither
                    // cleared nor set. Each edit control is shared by all rows.
                    if(this.CheckStationIsValid(CurrentResult.value.StationDistance, bShowErrorMessage) &&
                       this.CheckCenterLineIsValid(CurrentResult.value.CLObject, bShowErrorMessage) &&
                       this.CheckDatumLineIsValid(CurrentResult.value.DLObject, bShowErrorMessage) &&
                       this.CheckElevationIsValid(CurrentResult.value.DLElevation, bShowErrorMessage))
                    {
                        continue;
                    }

                    // Selects and focuses the first failing row so its shared-control error can be
                    // matched to it. This relies on row index equalling data index.
                    this.resultListView.Items[CurrentResult.index].Selected = true;
                    resultListView.Select();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps a sheet for a combo box; ToString supplies the display text, and a null sheet
        /// gives null text.
        /// </summary>
        private class MyCmbItem
        {
            public BasicSheet BasicSheet { get; private set; }
            public MyCmbItem(BasicSheet basicSheet)
            {
                BasicSheet = basicSheet;
            }
            public override string ToString()
            {
                var sheet = BasicSheet;
                if (sheet == null)
                {
                    return null;
                }
                return sheet.Name;
            }
        }

        /// <summary>
        /// A station is rejected if it is NaN, or if no point and direction can be found at it, or
        /// if no range is available. Both messages go on stationEdit. The output values are
        /// discarded; only success matters.
        /// </summary>
        private bool CheckStationIsValid(double station, bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.stationEdit, string.Empty);

            if (double.IsNaN(station))
            {
                if (bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.stationEdit, StrongTypedStringTable.AutoDetectionResult_Error_InvalidStation);
                }

                return false;
            }
            else
            {
                Point3D position;
                Vector3D direction;
                double range;
                // Short-circuiting means GetRange is not called once TryGetPointAtStation fails.
                if (!this.TryGetPointAtStation(station, out position, out direction) ||
                    !this.GetRange(station, out range))
                {
                    if(bShowErrorMessage)
                    {
                        this.statusProvider.SetError(this.stationEdit, StrongTypedStringTable.AutoDetectionResult_Error_StationOutOfRange);
                    }

                    return false;
                }
            }

            //II.
            return true;
        }

        /// <summary>
        /// The center line must be non-null and vertical; its error is attached to the
        /// surfaceEntity control.
        /// </summary>
        private bool CheckCenterLineIsValid(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.surfaceEntity, string.Empty);

            //II.
            //Line must be vertical.
            if (line == null || !AutoDetectionUtil.CheckIsVertical(line.BeginPoint, line.EndPoint))
            {
                if(bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.surfaceEntity, StrongTypedStringTable.AutoDetectionResult_Error_InvalidCenterLine);
                }

                return false;
            }

            //III.
            return true;
        }

        /// <summary>
        /// The datum line must be non-null and horizontal; its error is attached to the
        /// alignmentEntity control.
        /// </summary>
        private bool CheckDatumLineIsValid(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.alignmentEntity, string.Empty);

            //II.
            //Line must be horizontal.
            if (line == null || !AutoDetectionUtil.CheckIsHorizontal(line.BeginPoint, line.EndPoint))
            {
                if (bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.alignmentEntity, StrongTypedStringTable.AutoDetectionResult_Error_InvalidDatumLine);
                }

                return false;
            }

            //III.
            return true;
        }

        /// <summary>
        /// Only NaN is rejected; zero, negative and infinite elevations all pass.
        /// </summary>
        private bool CheckElevationIsValid(double elevation, bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.elevationEdit, string.Empty);

            //II.
            if (double.IsNaN(elevation))
            {
                if (bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.elevationEdit, StrongTypedStringTable.AutoDetectionResult_Error_InvalidElevation);
                }

                return false;
            }

            //III.
            return true;
        }

        /// <summary>
        /// Checks, in order, that a project exists, that the global member selection is non-empty,
        /// and that a result index is selected. Both messages go on alignmentSelection.
        /// </summary>
        private bool CheckMemberSetIsValid(bool bShowErrorMessage = false)
        {
            //I.
            this.statusProvider.SetError(this.alignmentSelection, string.Empty);

            var currentProject = GetCurrentProject() as Project;

            // A missing project fails without any message.
            if(currentProject == null)
            {
                return false;
            }

            // The selection is read from the shared global selection, not from this panel's list.
            var currentCrossSections = GlobalSelection.SelectedMembers(currentProject);

            //II.
            if (currentCrossSections.Count.Equals(0))
            {
                if (bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.alignmentSelection, StrongTypedStringTable.AutoDetectionResult_Error_EmptyDetectedEntities);
                }

                return false;
            }

            //III.
            if(this.selectedResultIndex < 0)
            {
                if (bShowErrorMessage)
                {
                    this.statusProvider.SetError(this.alignmentSelection, StrongTypedStringTable.AutoDetectionResult_Error_EmptyCrossSections);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only for the nine listed foreign-CAD entity types or their subclasses. A
        /// null or any other snap-in returns false, because is yields false for null.
        /// </summary>
        private static bool CheckIsAvailableToRun(Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn)
        {
            if (snapIn is Brimeto.Vce.ForeignCad.Line ||
                snapIn is Brimeto.Vce.ForeignCad.PolyLine ||
                snapIn is Brimeto.Vce.ForeignCad.Text ||
                snapIn is Brimeto.Vce.ForeignCad.MText ||
                snapIn is Brimeto.Vce.ForeignCad.Arc ||
                snapIn is Brimeto.Vce.ForeignCad.Circle ||
                snapIn is Brimeto.Vce.ForeignCad.LinearDimension ||
                snapIn is Brimeto.Vce.ForeignCad.AngularDimension ||
                snapIn is Brimeto.Vce.ForeignCad.Leader)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies each row's checkbox state into IsProjection by matching index.
        /// </summary>
        private void UpdateSelectionForResult()
        {
            foreach(ListViewItem subItem in this.resultListView.Items)
            {
                //I.
                if (subItem.Index >= this.AutoDetectionResultDatas.Count)
                {
                    // Rows without a data entry are skipped, and data entries without a row keep
                    // their current flag.
                    continue;
                }
                //II.
                AutoDetectionResultDatas[subItem.Index].SetIsProjection(subItem.Checked);
            }
        }   

    }

}
