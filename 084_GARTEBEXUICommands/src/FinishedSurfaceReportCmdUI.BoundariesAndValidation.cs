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

using k = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleProcessor; using l = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.VertexHashFinishedSurfaceObject;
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
            foreach (UltraGridRow gridRow in grid.Rows)
            {
                var tolerance = gridRow.Cells[2].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                if (!vp.Exists(setting => setting.Name == tolerance))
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
            aak.Clear();

            var referenceMesh = SelectedReferenceMesh();
            if (referenceMesh == null)
            {
                ShowHighlight();
                return;
            }

            if (aad == null)
            {
                aad = new k(an);
            }

            var alignment = SelectedHolder();

            aad.SurfaceSerial = referenceMesh.SerialNumber;
            aad.AlignmentSerial = (uint) (alignment != null? alignment.SerialNumber : 0);

            if (abg.Checked)
            {
                aad.StartStation = abe.Distance;
                aad.EndStation = abc.Distance;
            }
            else
            {
                aad.StartStation = -1.0;
                aad.EndStation = -1.0;
            }

            if (!aad.CreateBoundariesFromTin())
            {
                ShowHighlight();
                return;
            }

            for (var index = 0; index < aad.MergedAreas.Count; index++)
            {
                var isSlope = aad.MergedAreas[index].IsSlope;
                var boundariesRow = aak.NewRow();
                boundariesRow["DoSelect"] = true;
                boundariesRow["Nr"] = index;
                boundariesRow["Name"] = string.Format("Area {0}", index + 1);
                boundariesRow["IsSlope"] = isSlope;
                boundariesRow["Estimate"] = CompareSlope(isSlope);

                aak.Rows.Add(boundariesRow);
            }

            ShowHighlight();
        }

        /// <summary>
        /// Select the qualifying boundaries
        /// </summary>
        private void SelectedSurfaceBoundaries()
        {
            aag = new l();

            aag.ApplyStation = abg.Checked;
            if (aag.ApplyStation)
            {
                aag.StartStation = abe.Distance;
                aag.EndStation = abc.Distance;
                aag.AlignmentSerial = abm.SelectedSerialNumber();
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

            GlobalSelection.Items(an);

            foreach (ISnapIn item in GlobalSelection.SelectedMembers(an))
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
            var uiEntityWrapper = WrapperManager.CreateObject(a);

            var typeDescription = uiEntityWrapper.TypeDescription;

            if (uiEntityWrapper.Description != null && uiEntityWrapper.Description.Length > 0)
            {
                typeDescription += string.Format(StrongTypedStringTable.FinishedSurfaceReportCmdUI_Description_Description, uiEntityWrapper.Description);
            }

            var viewMember = a as IViewMember;

            if (viewMember != null)
            {
                var layer = an.Concordance.Lookup(viewMember.Layer) as Layer;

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
            var selectedHolder = SelectedHolder();

            abc.StationProvider = (IStationComputation) selectedHolder;
            abe.StationProvider = (IStationComputation) selectedHolder;
        }

        /// <summary>
        /// Enable or disable the controls that depend on the minimum distance option.
        /// </summary>
        private void UpdateMinBetweenMaxControls()
        {
            var isEnabled = abu.Checked;

            abv.Enabled = isEnabled;
            abv.TabStop = isEnabled;
            abq.Enabled = isEnabled;
            abr.Enabled = isEnabled;
            abt.Enabled = isEnabled;
            xd.Enabled = isEnabled;

            aea();

            if (!isEnabled)
            {
                abv.StatusMessage = string.Empty;
            }
        }

        /// <summary>
        /// Method returns the selected reference surface.
        /// </summary>
        /// <returns>The selected reference surface.</returns>
        private Model3D SelectedReferenceMesh()
        {
            return aap.SelectedEntity() as Model3D;
        }

        /// <summary>
        /// Method returns the selected holder.
        /// </summary>
        /// <returns>The selected holders.</returns>
        private ProfileView SelectedHolder()
        {
            return abm.SelectedEntity() as ProfileView;
        }

        /// <summary>
        /// Update the estimates in the surface event and boundary grids.
        /// </summary>
        private void CompareSlope()
        {
            if (aan.SelectedIndex < 0)
            {
                return;
            }

            foreach (UltraGridRow gridRow in abo.Rows)
            {
                var tolerance = gridRow.Cells[4].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                var isSlope = true;

                var num = vp.FindIndex(setting => setting.Name == tolerance);
                if (num >= 0)
                {
                    isSlope = vp[num].IsSlope;
                }

                gridRow.Cells[4].Value = CompareSlope(isSlope);
            }

            foreach (UltraGridRow gridRow in abl.Rows)
            {
                var tolerance = gridRow.Cells[4].Value as string;
                if (tolerance == null)
                {
                    continue;
                }

                var isSlope = (bool) gridRow.Cells[3].Value;

                // find the correct boundary for the surface      
                var num = vp.FindIndex(setting => setting.Name == tolerance);
                if (num >= 0)
                {
                    isSlope = vp[num].IsSlope;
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
            if (aan.SelectedIndex < 0)
            {
                return string.Empty;
            }

            var snapin = (IEarthworkItem) aan.SelectedItem;
            using (var enumerator = vp.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var standard = enumerator.Current;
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
            var polyLine = an.GetMemberContainer(MandatoryContainers.ProjectObjects).Add(typeof(PolyLine).GUID) as PolyLine;

            var point3Ds = polySeg.ToPoint3DArray();

            for (var i = 0; i < point3Ds.Length; i++)
            {
                var point3D = point3Ds[i];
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
            dhx.SetError(aap, string.Empty);

            var iMode3D = aap.SelectedEntity() as IModel3D;

            if (iMode3D == null)
            {
                dhx.SetError(aap, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoSurfaceDefined);
                return true;
            }

            if (!iMode3D.IsConstructed)
            {
                dhx.SetError(aap, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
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
            dhx.SetError(aaq, string.Empty);

            var iMode3D = aaq.SelectedEntity() as IModel3D;

            if (iMode3D == null) return false;

            if (aap.SelectedSerialNumber() == aaq.SelectedSerialNumber())
            {
                dhx.SetError(aaq, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_SameSurfaceDefined);
                return true;
            }

            if (!iMode3D.IsConstructed)
            {
                dhx.SetError(aaq, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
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
            abv.StatusMessage = string.Empty;
            if (!abv.Enabled)
            {
                return false;
            }

            if (double.IsNaN(abv.Value))
            {
                abv.StatusMessage = StrongTypedStringTable.FinishedSurfaceReport_InvalidValue;
                return true;
            }

            if (abv.Value <= 0.0)
            {
                abv.StatusMessage = StrongTypedStringTable.FinishedSurfaceReport_EnterBiggerZero;
                return true;
            }

            if (abv.Value > 1000.0)
            {
                abv.Value = 1000.0;
            }

            if (abv.Value < 0.05)
            {
                abv.Value = 0.05;
            }

            return false;
        }

        /// <summary>
        /// Check the selected boundary.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ValidateMemberSelectionBoundary()
        {
            dhx.SetError(wb, string.Empty);

            if (!xk(true))
            {
                dhx.SetError(wb, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
                return true;
            }

            return false;
        }

        #endregion
    }

}
