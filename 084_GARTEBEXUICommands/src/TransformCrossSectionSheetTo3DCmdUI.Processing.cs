/*
 * Builds auto-detection results for cross-section sheets, with one result for each checked sheet
 * and each cell rectangle. Each drawing entity on a sheet is then assigned to the cell whose
 * rectangle contains a representative point of that entity. Along the way, vertical and horizontal
 * lines on the configured CL and DL layers fill a cell's CL and DL fields. Text on the station and
 * DL text layers fills its station and elevation fields. The caller's list is filled in place and
 * sorted by station at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls.UltraWinGrid;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.GraphicsEngine2D.Rendering;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.ForeignCad.Rendering;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Vce.Construction.Data.Report.ReportObjects;
using GARTEBEX.UI.Reports;
using GARTEBEX.Data.Converter;
using Brimeto.Vce.PlanSet;
using GARTEBEX.Data.Converter.IO;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Appends to the caller's list instead of returning a new one, so the caller owns the list
        /// and sees every added result.
        /// </summary>
        private void Process(List<AutoDetectionResultData> results)
        {
            var sheets = new List<IMemberManagement>();
            // Each checked item must be an AssociateSheetDataRow, because the foreach casts every
            // item to that type and throws on anything else.
            foreach (AssociateSheetDataRow row in sheetCheckedListBox.CheckedItems)
            {
                sheets.Add(row.BasicSheet);
            }

            var rectangles = new List<RectangleF>();
            // GetSheetCellAreas fills the list passed in, and the same rectangles are reused for
            // every sheet, so 3 cells and 2 checked sheets yield 6 results.
            GetSheetCellAreas(rectangles);
            int rectanglesCount = rectangles.Count;

            // Results are appended sheet by sheet and, within a sheet, in rectangle order, so the
            // i-th result of a sheet belongs to rectangles[i].
            foreach (var sheet in sheets)
            {
                for (int i = 0; i < rectanglesCount; ++i)
                {
                    var result = new AutoDetectionResultData();
                    result.BasicSheet = sheet as BasicSheet;
                    result.Area = rectangles[i];
                    results.Add(result);
                }
            }

            foreach (var sheet in sheets)
            {
                var container = sheet as IMemberManagement;
                // This query is lazy, so every ElementAt(i) below re-runs the filter over the
                // whole results list. Index i lines up with rectangles[i] because of the order in
                // which the results were added.
                var sheetResults = results.Where(r => r.BasicSheet == container as BasicSheet);
                // Every member of the sheet is visited once, and the type tests run in order, so
                // only the first matching branch handles a member.
                foreach (ISnapIn member in container)
                {
                    // Each entity type uses one representative point to find its cell. Lines use
                    // their midpoint, polylines and leaders the point halfway along their path,
                    // text its alignment point, mtext Point0, arcs the middle of their sweep,
                    // circles their centre and dimensions their location point.
                    if (member as Line != null)
                    {
                        var line = member as Line;
                        // Averages the two end points into a midpoint; for V1 (0,0) and V2 (4,2)
                        // this gives (2,1).
                        var lineP = line.V1;
                        lineP.X += line.V2.X;
                        lineP.X /= 2;
                        lineP.Y += line.V2.Y;
                        lineP.Y /= 2;

                        // A line is added to every containing rectangle it reaches before a break.
                        // Where cells overlap, a line that does not become a CL or DL can
                        // therefore be listed in more than one cell.
                        for (int i = 0; i < rectangles.Count; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains((float)lineP.X, (float)lineP.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(line.SerialNumber);
                            var result = sheetResults.ElementAt(i);

                            // A serial number of 0 means this cell has no CL yet, so the first
                            // vertical CL-layer line whose first line resolves wins. Later lines
                            // are only listed as targets.
                            if (result.CLSerialNumber.Equals(0u) && line.Layer.Equals(AutoDetectionSettings.CLLayer))
                            {
                                if (IsVerticalLine(member))
                                {
                                    result.CLObject = GetFirstLine(line);
                                    // When GetFirstLine yields null the serial number stays 0, so
                                    // a later line in the same cell can still become the CL. The
                                    // break still stops the search in further rectangles.
                                    if (result.CLObject == null) break;
                                    result.CLSerialNumber = line.SerialNumber; break;
                                }
                            }
                            // Reached only when the CL branch did not break, so a line taken as
                            // the CL is never also tested as the DL.
                            if (result.DLSerialNumber.Equals(0u) && line.Layer.Equals(AutoDetectionSettings.DLLayer))
                            {
                                if (IsHorizontalLine(member))
                                {
                                    result.DLObject = GetFirstLine(line);
                                    if (result.DLObject == null) break;
                                    result.DLSerialNumber = line.SerialNumber; break;
                                }
                            }
                        }
                    }
                    else if (member as PolyLine != null)
                    {
                        var polyLine = member as PolyLine;
                        // Taking the station at half the length gives the point midway along the
                        // polyline's path. For a bent polyline this can differ from the midpoint
                        // of its end points.
                        var poly = polyLine.ComputePolySeg();
                        var polyP = new Point3D();
                        poly.FindPointFromStation(poly.Length() / 2, out polyP);
                        for (int i = 0; i < rectangles.Count; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains((float)polyP.X, (float)polyP.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(polyLine.SerialNumber);
                            var result = sheetResults.ElementAt(i);

                            if (result.CLSerialNumber.Equals(0u) && polyLine.Layer.Equals(AutoDetectionSettings.CLLayer))
                            {
                                if (IsVerticalLine(member))
                                {
                                    result.CLObject = GetFirstLine(polyLine);
                                    if (result.CLObject == null) break;
                                    result.CLSerialNumber = polyLine.SerialNumber; break;
                                }
                            }
                            if (result.DLSerialNumber.Equals(0u) && polyLine.Layer.Equals(AutoDetectionSettings.DLLayer))
                            {
                                if (IsHorizontalLine(member))
                                {
                                    result.DLObject = GetFirstLine(polyLine);
                                    if (result.DLObject == null) break;
                                    result.DLSerialNumber = polyLine.SerialNumber; break;
                                }
                            }
                        }
                    }
                    else if (member as Text != null)
                    {
                        var text = member as Text;

                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains((float)text.AlignmentPoint.X, (float)text.AlignmentPoint.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(text.SerialNumber);
                            var result = sheetResults.ElementAt(i);

                            // NaN marks a station not yet found, so the first parsable station
                            // text in the cell sets it. A failed parse falls through to the DL
                            // text check.
                            if (double.IsNaN(result.StationDistance) && text.Layer.Equals(AutoDetectionSettings.StationTextLayer))
                            {
                                int tempInt = 0;
                                double tempDouble = 0.0;
                                string tempStr = string.Empty;
                                if (TryParseStationText(text.TextString, out tempInt, out tempDouble, out tempStr))
                                {
                                    // For a parsed whole part of 3, a remainder of 5.5 and a step
                                    // interval of 20, the value passed to SnapToEndStation is 3 *
                                    // 20 + 5.5 = 65.5.
                                    result.StationText = tempStr;
                                    // The parsed whole part is scaled by CalculateGeneratedStepInterval and added to the
                                    // remainder before being converted to the LandXml column
                                    // index.
                                    result.StationDistance = SnapToEndStation(tempInt * CalculateGeneratedStepInterval() + tempDouble);
                                    break;
                                }
                            }
                            // The elevation likewise comes from the first parsable text on the DL
                            // text layer, and the break then stops the scan of further rectangles.
                            if (double.IsNaN(result.DLElevation) && text.Layer.Equals(AutoDetectionSettings.DLTextLayer))
                            {
                                double tempDouble = 0.0;
                                if (TryParseDLText(text.TextString, out tempDouble))
                                {
                                    result.DLElevation = tempDouble; break;
                                }
                            }
                        }
                    }
                    else if (member as MText != null)
                    {
                        var mText = member as MText;

                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            // MText follows the same rules as Text, but its cell is found from
                            // Point0 instead of an alignment point.
                            if (!rec.Contains((float)mText.Point0.X, (float)mText.Point0.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(mText.SerialNumber);
                            var result = sheetResults.ElementAt(i);

                            if (double.IsNaN(result.StationDistance) && mText.Layer.Equals(AutoDetectionSettings.StationTextLayer))
                            {
                                int tempInt = 0;
                                double tempDouble = 0.0;
                                string tempStr = string.Empty;
                                if (TryParseStationText(mText.TextString, out tempInt, out tempDouble, out tempStr))
                                {
                                    result.StationText = tempStr;
                                    result.StationDistance = SnapToEndStation(tempInt * CalculateGeneratedStepInterval() + tempDouble);
                                    break;
                                }
                            }
                            if (double.IsNaN(result.DLElevation) && mText.Layer.Equals(AutoDetectionSettings.DLTextLayer))
                            {
                                double tempDouble = 0.0;
                                if (TryParseDLText(mText.TextString, out tempDouble))
                                {
                                    result.DLElevation = tempDouble; break;
                                }
                            }
                        }
                    }
                    else if (member as Brimeto.Vce.ForeignCad.Arc != null)
                    {
                        var arc = member as Brimeto.Vce.ForeignCad.Arc;
                        // Invalid angles become 0. A negative start gains a full turn, an end at
                        // or below 0 gains one, and an end still not past the start gains another.
                        // For start 3π/2 and end π/2, the end becomes 5π/2, the middle is 2π and
                        // the point lies right of the centre. When both angles are invalid the
                        // sweep is 0 to 2π and the middle is π.
                        var startAngle = IsInvalidAngle(arc.StartAngle) ? 0 : arc.StartAngle;
                        var endAngle = IsInvalidAngle(arc.EndAngle) ? 0 : arc.EndAngle;
                        var oneround = 2 * Math.PI;
                        if (startAngle < 0) startAngle += oneround;
                        if (endAngle <= 0) endAngle += oneround;
                        if (endAngle <= startAngle) endAngle += oneround;
                        double middle = startAngle + (endAngle - startAngle) / 2;
                        float arcPX = float.NaN, arcPY = float.NaN;
                        arcPX = (float)(arc.CenterPoint.X + arc.Radius * Math.Cos(middle));
                        arcPY = (float)(arc.CenterPoint.Y + arc.Radius * Math.Sin(middle));
                        // Arcs, circles, dimensions and leaders are listed only in the first
                        // containing rectangle and never fill CL, DL, station or elevation fields.
                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains(arcPX, arcPY)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(arc.SerialNumber);
                            break;
                        }
                    }
                    else if (member as Circle != null)
                    {
                        // A circle is placed by its centre point alone, so a circle straddling two
                        // cells goes to whichever rectangle is checked first.
                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var circle = member as Circle;
                            var rec = rectangles[i];
                            if (!rec.Contains((float)circle.CenterPoint.X, (float)circle.CenterPoint.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(circle.SerialNumber);
                            break;
                        }
                    }
                    else if (member as LinearDimension != null)
                    {
                        var linearDimension = member as LinearDimension;
                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            // Dimensions are placed by their location point, not by the points
                            // being measured.
                            if (!rec.Contains((float)linearDimension.LocationPoint.X, (float)linearDimension.LocationPoint.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(linearDimension.SerialNumber);
                            break;
                        }
                    }
                    else if (member as AngularDimension != null)
                    {
                        var angularDimension = member as AngularDimension;
                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains((float)angularDimension.LocationPoint.X, (float)angularDimension.LocationPoint.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(angularDimension.SerialNumber);
                            break;
                        }
                    }
                    else if (member as Leader != null)
                    {
                        var leader = member as Leader;
                        var poly = leader.ComputePolySeg();
                        var polyP = new Point3D();
                        // A leader's point is taken halfway along its computed path, as for
                        // polylines.
                        poly.FindPointFromStation(poly.Length() / 2, out polyP);
                        for (int i = 0; i < rectanglesCount; ++i)
                        {
                            var rec = rectangles[i];
                            if (!rec.Contains((float)polyP.X, (float)polyP.Y)) continue;
                            sheetResults.ElementAt(i).TargetObjList.Add(leader.SerialNumber);
                            break;
                        }
                    }
                    else continue;
                }
            }

            // The sort covers the whole list, including any entries the caller passed in, using
            // the order defined by AutoDetectionUtil.CompareByStation.
            results.Sort(AutoDetectionUtil.CompareByStation);
        }
    }
}
