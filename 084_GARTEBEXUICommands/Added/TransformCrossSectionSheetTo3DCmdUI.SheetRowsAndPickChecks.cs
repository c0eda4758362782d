// The cross-section transform panel: its files named the same fields and methods under several sets of names (the readable
// ones of TransformCrossSectionSheetTo3DCmdUI.cs, .EventHandlers, .SheetAndLineHandlers, .TransformedEntities and
// .TransformAndDetectionResults, the scrambled ones of its other pieces, which now use the readable ones; the designer,
// .Designer, creates the controls .cs declares, in the same order). Here are the other names some pieces give readable
// members, the fields no other file declares, and the members the pieces call that no other file holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands.Corridor;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI
    {
        // The panel's state.
        /// <summary>Whether the panel listens to the model's and the office's events (.SelectionSettingsAndEvents).</summary>
        private bool isHooked;
        /// <summary>Whether the panel listens to the station unit and the sheet view (.EventHandlers).</summary>
        private bool isViewHooked;

        // Members under their other names.
        /// <summary>.TransformedEntities hands over the section direction's plane angle (radians, as the host's vectors give it); .TransformAndDetectionResults' transform takes degrees.</summary>
        private static Matrix4D ComputeTransformationMatrix(Point3D sheetOrigin, Point3D worldOrigin, double rotation, double horizontalScale, double verticalScale) => ComputeSheetTransform(sheetOrigin, worldOrigin, rotation * 180 / Math.PI, horizontalScale, verticalScale);

        // More members under their other names (the callers in the pieces and the members they stand for).
        private void ShowAllHighlight() => ShowHighlights();
        private void ShowAllDetectionResults() => ShowDetectionResults(AutoDetectionResultDatas);
        private List<SheetRow> GetSheetRows(Brimeto.Vce.PlanSet.PlanSetSheetView sheet) => GetCrossSheetDataList(sheet).Cast<SheetRow>().ToList();
        private void ShowAllHighlight(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindow, uint id) => HighlightLinesSelectedInReview(ref bag, viewWindow, id);
        private bool IsDetectionContentInvalid(bool suppressErrors) => !CheckContentOfDetectionUIIsValid(!suppressErrors);
        private bool AreCheckboxesInvalid(bool suppressErrors) => !CheckCheckboxesAreValid(!suppressErrors);

        // The members the pieces call.

        /// <summary>A sheet of the sheet list (.EventHandlers lists them as SheetRow, .SheetAndLineHandlers makes them as CrossSheetData, .Processing reads them as rows).</summary>
        private class AssociateSheetDataRow
        {
            public AssociateSheetDataRow(Brimeto.Vce.PlanSet.BasicSheet basicSheet) { BasicSheet = basicSheet; }
            public Brimeto.Vce.PlanSet.BasicSheet BasicSheet { get; }
            public override string ToString() => BasicSheet == null ? string.Empty : BasicSheet.Name;
        }
        private class SheetRow : AssociateSheetDataRow { public SheetRow(Brimeto.Vce.PlanSet.BasicSheet basicSheet) : base(basicSheet) { } }
        private class CrossSheetData : SheetRow { public CrossSheetData(Brimeto.Vce.PlanSet.BasicSheet basicSheet) : base(basicSheet) { } }

        /// <summary>Whether a listed sheet is the one with the serial number (.EventHandlers asks the sheet list).</summary>
        private class SheetSerialMatch
        {
            public uint serial;
            public bool IsSheetWithSerial(SheetRow sheet) => sheet != null && sheet.BasicSheet != null && sheet.BasicSheet.SerialNumber == serial;
        }

        /// <summary>Whether the angle of an arc on the sheet can't be used (not a number).</summary>
        private static bool IsInvalidAngle(double angle) => double.IsNaN(angle) || double.IsInfinity(angle);

        /// <summary>The sheet the detection ran on (layerIndex), or null when it is gone from the project.</summary>
        private Brimeto.Vce.PlanSet.BasicSheet GetCrossSectionViewFromSerial() => GetCurrentProject()?.Concordance.Lookup(layerIndex) as Brimeto.Vce.PlanSet.BasicSheet;

        /// <summary>How far along the chosen alignment the station lies; false when it lies outside it.</summary>
        private bool GetRange(double station, out double range)
        {
            range = double.NaN;
            Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = (this.sheetPicker.SelectedEntity() as Brimeto.Vce.Alignment.ProfileView)?.ComputePolySeg();
            if (polySeg == null || polySeg.FirstNode == null || polySeg.LastNode == null)
                return false;
            if (station < polySeg.FirstNode.Station || station > polySeg.LastNode.Station)
                return false;
            range = station - polySeg.FirstNode.Station;
            return true;
        }

        /// <summary>Whether the station edit still shows the existing data's station (no station was typed or picked over it).</summary>
        private static bool IsPickingOneExistingIndicator(double station, bool isExisting) => isExisting && double.IsNaN(station);

        /// <summary>Whether the elevation edit still shows the existing data's elevation.</summary>
        private static bool IsPickingOneExistingElevationIndicator(double elevation, bool isExisting) => isExisting && double.IsNaN(elevation);

        /// <summary>Whether no result is chosen to add picked entities to (the picks are then dropped).</summary>
        private bool IsInExpandingSelectionMode(bool showError) => this.AutoDetectionResultDatas == null || this.selectedResultIndex < 0 || this.AutoDetectionResultDatas.Count <= this.selectedResultIndex;

        /// <summary>Whether the transform can place the entity (the kinds CreateTransformedSheetAutoDetectionObjects handles).</summary>
        private static bool AddCandTargetToFeaturelineList(ISnapIn entity) =>
            entity is Brimeto.Vce.ForeignCad.Line || entity is Brimeto.Vce.ForeignCad.PolyLine || entity is Brimeto.Vce.ForeignCad.Text
            || entity is Brimeto.Vce.ForeignCad.MText || entity is Brimeto.Vce.ForeignCad.Arc || entity is Brimeto.Vce.ForeignCad.Circle
            || entity is Brimeto.Vce.ForeignCad.LinearDimension || entity is Brimeto.Vce.ForeignCad.AngularDimension || entity is Brimeto.Vce.ForeignCad.Leader;

        /// <summary>The picked centre line is shown by the review highlight: redraw it.</summary>
        private void SetCLLookAndFeel(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool isExisting) => ShowHighlights();

        /// <summary>The picked datum line is shown by the review highlight: redraw it.</summary>
        private void SetDLLookAndFeel1(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool isExisting) => ShowHighlights();

        /// <summary>Starts the panel with empty settings and no detection results (the constructor, before the controls are filled).</summary>
        private void InitializeSettings()
        {
            this.AutoDetectionSettings = new AutoDetectionSettingsData();
            this.AutoDetectionResultDatas = new List<AutoDetectionResultData>();
            this.selectedResultIndex = -1;
        }
    }
}
