/*
 * Handles clicks in the report grids and draws the selected area or boundary into the view's
 * highlight overlay. A click in the CutFill column either stores the picked standard name in the
 * row or, when the edit entry is picked, opens a settings dialog and then reloads the saved
 * settings and refreshes the value lists. Highlights are shown or hidden only while this command
 * is the top command in the host. LoadHighlightBag runs the base highlighting first, then
 * HighlightSelectedBoundary, which reads either a merged triangle area from the first grid or a
 * project boundary from the second grid. Fills are red for slope and blue otherwise, with orange
 * outlines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.FileBased;
using Brimeto.Vce.Core.Objects.Civil;
using Brimeto.Vce.Feature.Config;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.AppContext;
using Brimeto.Vce.UI.AppContext.Default;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Client.Command;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.DotCumber;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.PropertyGridTools;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.AppContext;
using Brimeto.Vce.UI.UIManager.AppContext.Default;
using Brimeto.Vce.UI.Utility;
using Brimeto.Vce.UI.Utility.ToggleButtons;
using Brimeto.Vce.UI.Wpf;
using Brimeto.Vis.UI.Core;
using Brimeto.Vce.ViewModel;
using GARTEBEX.UI.Commands.ClientSupport;
using GARTEBEX.UI.Commands.SubDialogs;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Civil.Utilities;
using GARTEBEX.ViewModel.Agent;
using GARTEBEX.ViewModel.Interfaces;
using System.Collections;
using GARTEBEX.ViewModel.Abstract;
using GARTEBEX.ViewModel.Helpers;
using Brimeto.Vce.UI.Components;
using System.ComponentModel.DataAnnotations;
using Brimeto.Vce.Mathematics.Geometry.Polygon;
using GARTEBEX.Data.Converter.MathSupport;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Data.LandXML;
using Brimeto.Vce.Civil.Components;
using Brimeto.Vce.ViewModel.Agent.ReportEngine;
using Microsoft.Win32;

using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;
using IndexArea = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleDataList; using AreaModel = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleData;
namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Handler for double click event on the grids; prompts user for a <see cref="T:GARTEBEX.ViewModel.Helpers.StandardSetting"/> to assign to the selected boundary
        /// </summary>
        /// <param name="Grid"></param>
        /// <param name="e"></param>
        private void GridSingleClickmpertiesGrid(DisposingUltraGrid Grid, CellEventArgs e)
        {
            // Reacts only to cells in the CutFill column, and only when the grid has an active
            // row.
            if (e.Cell.Column.Key.Equals("CutFill") && Grid.ActiveRow != null)
            {
                // Any entry other than editStandardName is a direct choice, so it is stored and
                // the overlay is redrawn at once.
                if (!string.Equals((string)e.Cell.Text, editStandardName))
                {
                    SetStringValueInGridRow(Grid, "CutFill", e.Cell.Text);
                    ShowHighlight();
                }
                else
                {
                    // The edit entry was picked, so the row's stored CutFill value (empty by
                    // default) is written back, and the same value preselects the dialog's
                    // SelectedName.
                    string value = GetStringValueFromGridRow(Grid, "CutFill", "");
                    SetStringValueInGridRow(Grid, "CutFill", value);
                    IEarthworkItem selectedEarthwork;
                    using (ManageFinishedSurfaceStandardSettings dlg = new ManageFinishedSurfaceStandardSettings(standardSettings, earthworkItems)
                    {
                        SelectedName = value
                    })
                    {
                        // State is reloaded only on OK; a cancelled dialog leaves
                        // standardSettings, earthworkItems and the row as they were.
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // After the dialog may have changed the persisted settings, they are
                            // read back, and standardSettings and earthworkItems are replaced
                            // outright rather than merged.
                            FinishedSurfaceReportSettingsOrCreate();
                            FinishedSurfaceReportSettings temp = FinishedSurfaceReportSettings.DeserializeSettings(null);
                            standardSettings = temp.Settings;
                            earthworkItems = temp.EarthworkItems;
                            // The dependent lists are rebuilt from the new collections so the grid
                            // dropdowns and combo box offer the current names.
                            FillAvailableEarthworkItems(earthworkItems);
                            UpdateStandardSettingsValueLists();
                            // Exact, case-sensitive name match on the name the dialog ended on; if
                            // that setting no longer exists, setting and earthwork are null and
                            // the row is not overwritten below.
                            StandardSetting setting = standardSettings.FirstOrDefault((StandardSetting s) => string.Equals(s.Name, dlg.SelectedName));
                            EarthworkItem earthwork = setting?.EarthworkItem;
                            selectedEarthwork = standardComboBox.SelectedItem as IEarthworkItem;
                            // The dialog's name is written into the row only when its setting's
                            // earthwork item has the same name as the one selected in
                            // standardComboBox. For example, "Topsoil" against a combo showing
                            // "Topsoil" is written, but against "Subgrade" the row keeps the value
                            // re-stored above.
                            if (selectedEarthwork != null && selectedEarthwork.Name != null && earthwork != null && earthwork.Name != null && string.Equals(selectedEarthwork.Name, earthwork.Name))
                            {
                                SetStringValueInGridRow(Grid, "CutFill", dlg.SelectedName);
                            }
                            ShowHighlight();
                        }
                        // Runs whatever the dialog result, and still inside the using block, so
                        // dlg has not yet been disposed.
                        UpdateControlStates();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the unknown text value to the combobox.
        /// </summary>
        /// <param name="valueList"></param>
        private void AddUnknown(ValueList valueList)
        {
            // Linear scan by display text; the early return means repeated calls never add a
            // second edit entry.
            foreach (ValueListItem item in valueList.ValueListItems)
            {
                if (string.Equals(item.DisplayText, editStandardName))
                {
                    return;
                }
            }
            // The edit entry uses editStandardName as both its data value and its display text.
            valueList.ValueListItems.Add(new ValueListItem(editStandardName, editStandardName));
        }

        /// <summary>
        /// Removes the unknown text value from the combobox.
        /// </summary>
        /// <param name="valueList"></param>
        private void RemoveUnknown(ValueList valueList)
        {
            // Remembers the last match, so at most one item is removed even if duplicates exist.
            ValueListItem found = null;
            foreach (ValueListItem item in valueList.ValueListItems)
            {
                if (string.Equals(item.DisplayText, editStandardName))
                {
                    found = item;
                }
            }
            // Removal waits until after the loop so the collection is not changed while it is
            // being enumerated.
            if (found != null)
            {
                valueList.ValueListItems.Remove(found);
            }
        }

        /// <summary>
        /// <see cref="T:System.EventHandler"/> for when UI is shown.
        /// </summary>
        private void OnUIShown()
        {
            ShowHighlight();
        }

        /// <summary>
        /// <see cref="T:System.EventHandler"/> for when UI is hidden.
        /// </summary>
        private void OnUIHidden()
        {
            HideHighlight();
        }

        /// <summary>
        /// Shows the highlights from the <see cref="T:Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI" />.
        /// </summary>
        protected void ShowHighlight()
        {
            // A command stacked beneath another leaves the current highlights alone; only the
            // topmost command touches the view.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.ShowHighlights();
            }
        }

        /// <summary>
        /// Hides the highlights from the <see cref="T:Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI" />.
        /// </summary>
        protected void HideHighlight()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.HideHighlights();
            }
        }

        /// <summary>
        /// Gets the <see cref="T:Brimeto.Vce.Geometry.PolySeg.PolySeg"/> of the <see cref="T:Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically"/> from the <see cref="T:Brimeto.Vce.Core.Components.Project"/> and serial number.
        /// </summary>
        /// <param name="project">The <see cref="T:Brimeto.Vce.Core.Components.Project"/> to search.</param>
        /// <param name="serialNumber">The serial number of the <see cref="T:Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically"/>.</param>
        /// <returns>The linearized first intersection <see cref="T:Brimeto.Vce.Geometry.PolySeg.PolySeg"/> of the found object</returns>
        private static PolySeg FindBoundaryPolyseg(Project project, uint serialNumber)
        {
            // Returns null when the serial number is not found or the object is not an
            // IRepresentGraphically.
            if (!(project.Concordance.Lookup(serialNumber) is IRepresentGraphically model))
            {
                return null;
            }
            // Only the first intersection polyseg is used; any further ones are ignored.
            PolySeg[] polySegs = model.GetIntersectionPolysegs();
            if (polySegs == null || polySegs.Length == 0)
            {
                return null;
            }
            // Linearized with the project's horizontal and vertical proximity tolerances and
            // maximum segment length from Model3DCompSettings.
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(project);
            return polySegs[0].Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength);
        }

        /// <summary>
        /// Finds if the boundary colors need to be changed by seeing if there was a given stringvalue or if its standardsetting value for isslope has changed.
        /// </summary>
        /// <param name="bag">The param to change.</param>
        /// <param name="viewWindowBase">The param to change.</param>
        /// <param name="viewContainerSerialNumber">The param to change.</param>
        protected void HighlightSelectedBoundary(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // Nothing is drawn without a selected reference mesh.
            Model3D model = SelectedReferenceMesh();
            if (model == null)
            {
                return;
            }
            // Tab index 1 shows merged triangle areas from grid; any other tab shows project
            // boundaries from secondGrid.
            if (reportTabControl.SelectedTab.Index == 1)
            {
                if (grid.ActiveRow == null)
                {
                    return;
                }
                // The SelectedIndex column holds the row's index into
                // triangleProcessor.MergedAreas.
                int row = GetInt32ValueFromGridRow(grid, "SelectedIndex", -1);
                AreaModel area = triangleProcessor.MergedAreas[row];
                PolySeg boundaryPoly = area.VertexIndices.CreateBoundaryPolyseg(model);
                if (boundaryPoly == null)
                {
                    return;
                }
                // The slope flag starts from the area itself and is replaced by the IsSlope of the
                // standard setting named in the BoundaryPolylineTolerance column, when such a
                // setting exists.
                bool isSlope = area.IsSlope;
                string tolerance = GetStringValueFromGridRow(grid, "BoundaryPolylineTolerance", "");
                int index2 = standardSettings.FindIndex((StandardSetting a) => string.Equals(a.Name, tolerance));
                
                if (index2 >= 0)
                {
                    isSlope = standardSettings[index2].IsSlope;
                }
                base.HighlightColor = Color.Orange;
                // Only closed outer boundaries get a filled polygon, but the outline below is
                // drawn either way.
                if (boundaryPoly.IsClosed)
                {
                    // Builds one point list for the fill: the outer ring followed by every hole
                    // ring, so holes can be cut out of a single polygon.
                    List<Point3D> points2 = new List<Point3D>(boundaryPoly.ToPoint3DArray());
                    bool clockwise2 = boundaryPoly.IsClockWise();
                    using List<IndexArea>.Enumerator enumerator = area.Holes.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        PolySeg polyseg = enumerator.Current.CreateBoundaryPolyseg(model);
                        if (polyseg == null)
                        {
                            // Holes whose boundary cannot be built are skipped rather than ending
                            // the whole highlight.
                            continue;
                        }
                        bool clockwise = polyseg.IsClockWise();
                        // A hole wound the same way as the outer ring is reversed so every hole
                        // winds opposite to it. For example, a clockwise outer ring with a
                        // clockwise hole gets that hole's points reversed, while a
                        // counter-clockwise hole is appended as is.
                        if (clockwise2 == clockwise)
                        {
                            points2.AddRange((IEnumerable<Point3D>)polyseg.ToPoint3DArray().AsEnumerable().Reverse());
                        }
                        else
                        {
                            points2.AddRange((IEnumerable<Point3D>)polyseg.ToPoint3DArray());
                        }
                        // After each hole the list returns to the outer ring's first point,
                        // joining the rings into one continuous point sequence.
                        points2.Add(points2[0]);
                    }
                    Color color = (isSlope ? Color.Red : Color.Blue);
                    // The fill and border share one color, taken from the slope flag resolved
                    // above.
                    bag.AddPolygon(Brimeto.Vce.Graphics.FillStyle.Solid, color.ToArgb(), color.ToArgb(), points2.ToArray(), points2.Count, 1);
                }
                // The outer boundary and each hole are outlined in HighlightColor, set to orange
                // above, scaled by the environment's line thickness.
                bag.AddPolyline(boundaryPoly.ToPoint3DArray(), base.HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
                using List<IndexArea>.Enumerator enumerator2 = area.Holes.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    PolySeg polyseg2 = enumerator2.Current.CreateBoundaryPolyseg(model);
                    if (polyseg2 != null)
                    {
                        bag.AddPolyline(polyseg2.ToPoint3DArray(), base.HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
                    }
                }
            }
            else
            {
                if (secondGrid.ActiveRow == null)
                {
                    return;
                }
                // The BoundarySN column gives the project object's serial number; 0 is used when
                // the row has no value.
                uint boundarysn = GetUInt32ValueFromGridRow(secondGrid, "BoundarySN", 0u);
                PolySeg boundarypoly = FindBoundaryPolyseg(project, boundarysn);
                if (boundarypoly == null)
                {
                    return;
                }
                // Starts as true, but a fill is drawn only when a matching setting was found, so
                // this default never decides a fill color.
                bool isSlope2 = true;
                string tolerance2 = GetStringValueFromGridRow(secondGrid, "BoundaryPolylineTolerance", "");
                int index = standardSettings.FindIndex((StandardSetting a) => string.Equals(a.Name, tolerance2));
                
                if (index >= 0)
                {
                    isSlope2 = standardSettings[index].IsSlope;
                }
                base.HighlightColor = Color.Orange;
                // Unlike the merged-area branch, a boundary with no matching standard setting gets
                // no fill, only its orange outline.
                if (boundarypoly.IsClosed && index >= 0)
                {
                    List<Point3D> points = new List<Point3D>(boundarypoly.ToPoint3DArray());
                    Color color2 = (isSlope2 ? Color.Red : Color.Blue);
                    bag.AddPolygon(Brimeto.Vce.Graphics.FillStyle.Solid, color2.ToArgb(), color2.ToArgb(), points.ToArray(), points.Count, 1);
                }
                bag.AddPolyline(boundarypoly.ToPoint3DArray(), base.HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
            }
        }

        /// <summary>
        /// <inheritdoc cref="!:LoadHighlightBag(ref OverlayBag, ViewWindowBase, uint)"/> Highlights the selected boundary's instead of the default Brimeto.Vce.UI.Utility.HighlightingUtility "s overlapping intersecting model highlighting.
        /// </summary>
        /// <param name="bag"><inheritdoc cref="!:LoadHighlightBag(ref OverlayBag, ViewWindowBase, uint)"/></param>
        /// <param name="viewWindowBase"><inheritdoc cref="!:LoadHighlightBag(ref OverlayBag, ViewWindowBase, uint)"/></param>
        /// <param name="viewContainerSerialNumber"><inheritdoc cref="!:LoadHighlightBag(ref OverlayBag, ViewWindowBase, uint)"/></param>
        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // The base highlights go into the bag first, and the selected boundary is added on top
            // of them.
            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);
            HighlightSelectedBoundary(ref bag, viewWindowBase, viewContainerSerialNumber);
            // The caller's bag is replaced with the one GetOverlayBag returns for this view
            // window.
            bag = GetOverlayBag(viewWindowBase);
        }

        /// <summary>
        /// Checks to see if the spoils height should be enabled or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_InFillsAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state of hideGridCheckBox follows gridOutputCheckBox, whatever control
            // raised the event.
            if (gridOutputCheckBox.Checked)
            {
                hideGridCheckBox.Enabled = true;
                return;
            }
            // Unchecked before it is disabled, so hideGridCheckBox can never stay checked while
            // greyed out.
            hideGridCheckBox.Checked = false;
            hideGridCheckBox.Enabled = false;
        }
    }
}
