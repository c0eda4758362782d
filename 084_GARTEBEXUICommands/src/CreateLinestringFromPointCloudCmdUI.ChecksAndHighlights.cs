/*
 * Validates the command's input controls and builds its highlight overlay for world views.
 * GetExtractorAnchorPoint returns a point from kv chosen by the mode in kx and the selected row of
 * ml, falling back to the end of the linestring looked up by ld through GetLinestringLastPoint.
 * HasErrors runs the layer, range, mode and view checks in order and stops at the first failure,
 * putting its message on the failing control through g. LoadHighlightBag draws the linestring, a
 * marker for each kv and qs entry, a polyline through them and, optionally, cross sections from
 * lb; the selected row of ml decides which marker gets HighlightColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARTEBEX.Common.LogHelper;
using GARTEBEX.ViewModel.TargetExtraction;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Plugins;
using Brimeto.Vce.Core.Settings;
using Brimeto.Vce.CoreInterfaces;
using Brimeto.Vce.Exceptions;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Flags;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Dialogs;
using Brimeto.Vce.UI.Helpers;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.Orchestration.Interfaces;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.UI.ViewWindow;
using Brimeto.Vce.UI.Wpf.Extensions;
using Brimeto.Vce.Utility;

namespace GARTEBEX.UI.Commands
{
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        private Point3D GetExtractorAnchorPoint()
        {
            // With entries in kv, the mode decides the point; with none, only LastPoint can still
            // yield one, from the linestring's end.
            if (kv.Count > 0)
            {
                switch (kx)
                {
                    case ExtractionEndPointMode.LastPoint:
                        return kv.Last().ToPoint3D();
                    case ExtractionEndPointMode.AutomatedCustom:
                        // The point before the selected row is returned. For example, selecting
                        // row 3 gives kv[2].
                        if (ml.SelectedRows.Count > 0)
                        {
                            int index = ml.SelectedRows[0].Index;
                            if (index > 0)
                                return kv[index - 1].ToPoint3D();
                            // Row 0 with no linestring (ld is 0) and at least two entries gives
                            // kv[1]; row 0 otherwise falls back to the linestring's end point.
                            if (index == 0 && ld == 0 && kv.Count > 1)
                                return kv[1].ToPoint3D();
                            return GetLinestringLastPoint();
                        }
                        else return Point3D.Undefined;
                    case ExtractionEndPointMode.Custom:
                        // The selected row's index is used directly as the kv index, so a selected
                        // row must have a matching entry in kv.
                        return ml.SelectedRows.Count > 0
                            ? kv[ml.SelectedRows[0].Index].ToPoint3D()
                            : Point3D.Undefined;
                    case ExtractionEndPointMode.AutomatedLongestExtension:
                    default:
                        return Point3D.Undefined;
                }
            }

            if (kx == ExtractionEndPointMode.LastPoint)
                return GetLinestringLastPoint();
            return Point3D.Undefined;
        }

        private Point3D GetLinestringLastPoint()
        {
            Brimeto.Vce.Alignment.Linestring.Linestring linestring = null;
            // When ld is 0, or the lookup is not a Linestring, or it has no poly segment or last
            // node, the null-conditional chain ends in Point3D.Undefined.
            if (ld != 0)
                linestring = an.Concordance.Lookup(ld) as Brimeto.Vce.Alignment.Linestring.Linestring;
            return linestring?.ComputePolySeg()?
                .LastNode
                ?.EndPoint ?? Point3D.Undefined;
        }

        private bool IsExtractionRangeInvalid(DistanceEdit distanceEdit)
        {
            // The old message is cleared first, so a control whose value has become valid no
            // longer shows an error.
            g.SetError(distanceEdit, "");
            var value = distanceEdit.Distance;
            // NaN fails every comparison, so it needs its own test and would otherwise pass both
            // bounds. With a minimum of 1 and a maximum of 100, the value 0.5 or NaN gets the
            // minimum message and 150 gets the maximum message.
            if (double.IsNaN(value) || value < Settings.Default.Min_ExtractionRange)
            {
                g.SetError(distanceEdit,
                    string.Format(StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidDistance, 
                        Settings.Default.Min_ExtractionRange));
                return true;
            }

            if (value > Settings.Default.Max_ExtractionRange)
            {
                g.SetError(distanceEdit,
                    string.Format(StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidMaxDistance, 
                        Settings.Default.Max_ExtractionRange));
                return true;
            }

            return false;
        }

        private bool IsCoordinateInvalid(CoordinateEdit coordinateEdit)
        {
            // Whatever the argument, the message is set on and cleared from mh; a coordinate
            // passes only when it is 3D.
            g.SetError(mh, "");
            if (coordinateEdit.Coordinate.Is3D)
                return false;
            g.SetError(mh,
                StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidPoint);
            return true;
        }

        private bool HasErrors()
        {
            // Each check returns on its first failure, so at most one new message is set per call.
            if (mk.SelectedLayer() == null)
            {
                g.SetError(mk, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidLayer);
                return true;
            }
            
            // The || short-circuits, so ne is checked only when nd is in range.
            if (IsExtractionRangeInvalid(nd)
                || IsExtractionRangeInvalid(ne))
                return true;
            
            if (!(mq.SelectedItem is ExtractionModeComboItem))
            {
                g.SetError(mq, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidExtractionMode);
                return true;
            }
            
            if (SelectEntityHelper.FindView() == null)
            {
                g.SetError(mh, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_CannotFindPointCloud);
                return true;
            }
            return false;
        }

        private void ShowHighlights()
        {
            // The base highlights are shown, and hidden below, only while this command is the top
            // command in the command host.
            if (TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
                base.ShowHighlights();
        }

        private void HideHighlights()
        {
            if (TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
                base.HideHighlights();
        }

        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase,
            uint viewContainerSerialNumber)
        {
            // Nothing is drawn when no kv entry is valid and there is no linestring, and nothing
            // is drawn in a view whose container is not a WorldView.
            if (!kv.Any(x => x.IsValid()) && ld == 0)
                return;
            if (!(ViewHelper.GetContainerForView(viewWindowBase) is Brimeto.Vce.Core.Components.WorldView)) 
                return;
            
            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);
            var colorToBgr = HighlightColor.ToArgb();

            var points = new List<Point3D>();
            
            if (ld != 0)
            {
                var linestring = an.Concordance.Lookup(ld) as Brimeto.Vce.Alignment.Linestring.Linestring;
                var polySeg = linestring?.ComputePolySeg();
                // The linestring polyline is built from every node's start point plus the last
                // node's end point, so both ends are included.
                if (polySeg != null && polySeg.Length() > Settings.Default.MarkerFillOpacity)
                {
                    var color = Color.Orange;
                    var pointsFromLinestring = new List<Point3D>();
                    var node = polySeg.FirstNode;
                    while (node != null)
                    {
                        pointsFromLinestring.Add(node.Point);
                        node = node.Next;
                    }

                    var lastEndPoint = polySeg.LastNode.EndPoint;
                    pointsFromLinestring.Add(lastEndPoint);
                    color = Color.Orange;
                    var colorToLine = color.ToArgb();
                    // When HighlightColor is orange, the linestring is drawn in red so it stays
                    // distinct from the polyline drawn in HighlightColor below.
                    if (colorToLine == colorToBgr)
                    {
                        color = Color.Red;
                        colorToLine = color.ToArgb();
                    }
                    bag.AddPolyline(pointsFromLinestring.ToArray(), colorToLine, EnvironmentGeneral.LineThicknessScale);
                    // The linestring's end point goes first into points, so the polyline drawn
                    // after the markers starts where the linestring ends.
                    points.Add(lastEndPoint);
                }
            }
            
            if (!kv.Any(x => x.IsValid()))
                return;
            
            // With no selected row the index is 0. In AutomatedCustom mode without a linestring it
            // is shifted down by one, so selecting row 2 highlights qs[1]. With no selection it
            // becomes -1, which no unsigned loop counter equals, so no marker is highlighted.
            var highlightedExtractedPointIndex = ml.SelectedRows.Count > 0
                ? ml.SelectedRows[0].Index
                : 0;
            if (kx == ExtractionEndPointMode.AutomatedCustom 
                && ld == 0)
            {
                highlightedExtractedPointIndex -= 1;
            }
            
            colorToBgr = HighlightColor.ToArgb();
            var color_green = Color.Green.ToArgb();
            // The marker size scales with line thickness but never drops below MarkerMinSide. For
            // example, a scale of 2 and a factor of 3 give 6, and a minimum of 8 raises that to 8.
            var markerSide = EnvironmentGeneral.LineThicknessScale * Settings.Default.MarkerResizeFactor;
            if (markerSide < Settings.Default.MarkerMinSide)
                markerSide = Settings.Default.MarkerMinSide;
            
            for (uint i = 0; i < kv.Count; i++)
            {
                var point = kv[Convert.ToInt32(i)].ToPoint3D();
                // In every mode except AutomatedCustom, the selected kv entry is drawn as a square
                // in HighlightColor; every other kv entry is drawn as a smaller green circle,
                // scaled by MarkerTolRatio.
                if (i == highlightedExtractedPointIndex
                    && kx != ExtractionEndPointMode.AutomatedCustom)
                {
                    bag.AddMarker(point, GraphicMarkerTypes.Square, colorToBgr, string.Empty, colorToBgr,
                                Settings.Default.MarkerFillOpacity, markerSide);
                }
                else
                {
                    bag.AddMarker(point, GraphicMarkerTypes.Circle, color_green, string.Empty, color_green,
                                Settings.Default.MarkerFillOpacity, markerSide * Settings.Default.MarkerTolRatio);
                }
            }
            var ctsPointsProxy = qs;
            for (uint i = 0; i < ctsPointsProxy.Count; i++)
            {
                var ctsProxyPoint = ctsPointsProxy[Convert.ToInt32(i)];
                // qs entries are drawn as flags. Only in AutomatedCustom mode can one of them take
                // HighlightColor, matched by the shifted index.
                if (highlightedExtractedPointIndex == i
                    && kx == ExtractionEndPointMode.AutomatedCustom)
                {
                    bag.AddMarker(ctsProxyPoint, GraphicMarkerTypes.FlagPoleRight, colorToBgr, string.Empty,
                                colorToBgr, Settings.Default.MarkerFillOpacity, markerSide);
                }
                else
                {
                    bag.AddMarker(ctsProxyPoint, GraphicMarkerTypes.FlagPoleRight, color_green,
                                    string.Empty, color_green,
                                    Settings.Default.MarkerFillOpacity, markerSide);
                }
            }
            points.AddRange(kv.Select(x => x.ToPoint3D()).ToArray());
            bag.AddPolyline(points.ToArray(), colorToBgr, EnvironmentGeneral.LineThicknessScale);

            if (nf.Checked 
                && lb != null 
                && lb.Count > 0)
            {
                // The query is deferred and runs again for each feature's Contains call. Entries
                // with a negative GetIndex are left out.
                var allSearchedPointsIndices = kv
                    .Where(x => x.GetIndex() >= 0)
                    .Select(x => x.GetIndex());
                foreach (var feature in lb)
                {
                    // Cross sections whose Index matches a kv entry's GetIndex are drawn in
                    // HighlightColor, and the rest are drawn in green.
                    var isSearchPerformed = allSearchedPointsIndices.Contains(feature.Index);
                    if (isSearchPerformed)
                        bag.AddPolyline(feature.CrossSectionPoints, colorToBgr, Settings.Default.MarkerFillOpacity);
                    else
                        bag.AddPolyline(feature.CrossSectionPoints, color_green, Settings.Default.MarkerFillOpacity);
                }
            }
        }
    }
}
