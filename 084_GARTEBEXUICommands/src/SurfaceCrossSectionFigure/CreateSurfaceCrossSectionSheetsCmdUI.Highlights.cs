/*
 * Draws the preview overlay for the surface cross-section sheet command. Outside a sheet view, it
 * highlights the objects tagged on the selected grid rows, but only in a world view. Otherwise it
 * checks the corner and interval inputs, then draws the grid of cells between the two area corners
 * in the highlight colour. When ValidateData returns false, it also draws each planned sheet
 * outline in blue. _isPreviewChecking is false while the validation and builder helpers run, and
 * true again on every exit after it is first set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase,
            uint viewContainerSerialNumber)
        {
            // Non-sheet branch: the overlay reflects the grid selection instead of the sheet
            // layout.
            if (!((BrimetoOffice.TheOffice.MainWindow).AppViewManager.ActiveView is HoopsSheetView))
            {
                if (dataGridView1.SelectedRows.Count == 0)
                {
                    return;
                }

                if (!(ViewHelper.GetContainerForView(viewWindowBase) is WorldView))
                {
                    return;
                }

                // Cleared before refilling so rows that are no longer selected stop being
                // highlighted; each row Tag must hold a boxed uint or the cast throws.
                SerialsToHighlight.Clear();

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    SerialsToHighlight.Add((uint)row.Tag);
                }

                base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

                return;
            }

            var serialHolderInView = ViewHelper.GetContainerForActiveView(true) as ISnapIn;

            // Draws only in the view whose container has the same serial number as the active
            // view's container, so other open views get no preview.
            if (serialHolderInView == null || !(ViewHelper.GetContainerForView(viewWindowBase) is ISnapIn view) ||
                serialHolderInView.SerialNumber != view.SerialNumber) return;

            this._isPreviewChecking = false;

            // Any failed input check returns before anything is added to the bag by this method.
            if (IsCornerInvalid(_areaSecondCornerEdit, true) || ValidateSurfaceSelectionIntervalControl(_rowCountEdit) || ValidateSurfaceSelectionIntervalControl(_columnCountEdit))
            {
                this._isPreviewChecking = true;
                return;
            }

            this._isPreviewChecking = true;

            SerialsToHighlight.Clear();

            // The serial set was just cleared, so the base call runs without any serials to
            // highlight here.
            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

            int cellCount = 0;
            int xSectionCount = 0;
            int columnCount;
            Point3D SelectedSheetsStart;
            Point3D SelectedSheetsEnd;
            double cellSizeX;
            double cellSizeY;

            cellCount = (int)_rowCountEdit.Value;
            columnCount = (int)_columnCountEdit.Value;
            SelectedSheetsStart = (Point3D)_areaFirstCornerEdit.Coordinate;
            SelectedSheetsEnd = (Point3D)_areaSecondCornerEdit.Coordinate;

            // Example: corners (0,0) and (100,50) with 4 columns and 2 rows give cells 25 by 25.
            // If the second corner lies left of or below the first, the sizes turn negative and
            // the cells extend toward it.
            cellSizeX = (SelectedSheetsEnd.X - SelectedSheetsStart.X) / columnCount;
            cellSizeY = (SelectedSheetsEnd.Y - SelectedSheetsStart.Y) / cellCount;

            for (xSectionCount = 0; xSectionCount < columnCount; xSectionCount++)
            {

                for (int yCount = 0; yCount < cellCount; yCount += 1)
                {
                    var cell = new List<Point3D>();

                    var cellStart = new Point3D(
                        SelectedSheetsStart.X + cellSizeX * xSectionCount,
                        SelectedSheetsStart.Y + cellSizeY * yCount);

                    // Five points with the start repeated close the outline. Cell column 1, row 0
                    // from the example above runs (25,0), (50,0), (50,25), (25,25), (25,0).
                    cell.Add(cellStart);
                    cell.Add(new Point3D(cellStart.X + cellSizeX, cellStart.Y));
                    cell.Add(new Point3D(cellStart.X + cellSizeX, cellStart.Y + cellSizeY));
                    cell.Add(new Point3D(cellStart.X, cellStart.Y + cellSizeY));
                    cell.Add(cellStart);

                    bag.AddPolyline(cell.ToArray(), HighlightColor.ToArgb());
                }

            }

            this._isPreviewChecking = false;

            if (!ValidateData())
            {
                foreach (var sheetBuilder in this.CreateCrossSectionSheetBuilderList())
                {
                    List<Point3D> vertices = new List<Point3D>();

                    Point3D sheetOrigin = sheetBuilder.Origin;

                    vertices.Add(sheetOrigin);
                    // Sheet width in model units is paper size over scale plus offset. For
                    // example, SizeX 420, Scale 10 and OffsetX 5 give a width of 47.
                    vertices.Add(new Point3D(sheetOrigin.X + sheetBuilder.SizeX / sheetBuilder.Scale + sheetBuilder.OffsetX, sheetOrigin.Y));
                    vertices.Add(new Point3D(sheetOrigin.X + sheetBuilder.SizeX / sheetBuilder.Scale + sheetBuilder.OffsetX, sheetOrigin.Y + sheetBuilder.SizeY / sheetBuilder.Scale + sheetBuilder.OffsetY));
                    vertices.Add(new Point3D(sheetOrigin.X, sheetOrigin.Y + sheetBuilder.SizeY / sheetBuilder.Scale + sheetBuilder.OffsetY));
                    vertices.Add(sheetOrigin);

                    bag.AddPolyline(vertices.ToArray(), Color.Blue.ToArgb());
                }
            }

            this._isPreviewChecking = true;
        }

        /// <summary>
        /// Shows or hides highlights only while this command is on top, so a command stacked above
        /// it keeps its own display.
        /// </summary>
        private void ShowHighlightsIfTopCommand()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.ShowHighlights();
            }
        }

        private void HideHighlightsIfTopCommand()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.HideHighlights();
            }
        }
    }
}
