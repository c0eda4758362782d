/*
 * Turns line and text entities picked on a cross-section sheet into the values the sheet-to-3D
 * command needs. It classifies lines by direction, parses station and datum-level labels, and lays
 * out the sheet's grid of cells. It then builds one mapped cross section per detected result.
 * ApplyMappedCrossSections drives the work: it checks the inputs and opens one transaction. For
 * each result marked for projection it calls CreateMappedCrossSection, which derives the sheet
 * position from the centre-line and datum-line objects. It then optionally creates transformed
 * objects before committing and clearing the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Hoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;

using WpfVisibility=System.Windows.Visibility;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Scanning.Data;
using Brimeto.Vce.Scanning.Commands;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Conceptual;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Edge;
using Brimeto.Vce.Geometry.PolySeg.Face;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.TileGrid;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Attributes;
using Brimeto.Vce.GraphicsModel;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI   
    {
        /// <summary>
        /// Line entities always give their first segment, whatever the point. Polylines give the
        /// segment closest to the point. Any other entity type gives null, so the point matters
        /// only for polylines.
        /// </summary>
        private Brimeto.Vce.Geometry.PolySeg.Segment.Line GetLineNearPoint(ISnapIn entity, Point3D point)
        {
            if ((entity == null) == true)
            {
                return null;
            }
            if (entity is Brimeto.Vce.ForeignCad.Line)
            {
                return AutoDetectionUtil.ConvertSegmentToLine(((Brimeto.Vce.ForeignCad.LinearEntity2)(entity as Brimeto.Vce.ForeignCad.Line)).ComputePolySeg().FirstSegment);
            }
            if (entity is Brimeto.Vce.ForeignCad.PolyLine)
            {
                return GetPolyLineSegmentNearPoint((entity as Brimeto.Vce.ForeignCad.PolyLine), point);
            }
            return null;
        }

        private Brimeto.Vce.Geometry.PolySeg.Segment.Line GetPolyLineSegmentNearPoint(Brimeto.Vce.ForeignCad.PolyLine polyLine, Point3D point)
        {
            if ((polyLine == null) == true)
            {
                return null;
            }

            PolySeg polySeg = ((Brimeto.Vce.ForeignCad.LinearEntity2)polyLine).ComputePolySeg();
            if ((polySeg != null) == true)
            {
                double distanceAlong;
                double offset;
                double elevation;
                Point3D foundPoint;
                Vector3D direction;
                Side side;
                Segment segment = null;
                // FindPointFromPoint returns the segment that the point projects onto. The other
                // out values are required by the call but unused here. If no point is found, the
                // method falls through to null.
                if (polySeg.FindPointFromPoint(point, out segment, out distanceAlong, out foundPoint, out offset, out direction, out elevation, out side) == true)
                {
                    return AutoDetectionUtil.ConvertSegmentToLine(segment);
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetLineNearPoint, a polyline yields its first segment rather than the one nearest
        /// a point. Entities other than Line and PolyLine leave polySeg null, so the result is
        /// null.
        /// </summary>
        private static Brimeto.Vce.Geometry.PolySeg.Segment.Line GetFirstLine(ISnapIn entity)
        {
            if ((entity == null) == true)
            {
                return null;
            }
            PolySeg polySeg = null;
            if (entity is Brimeto.Vce.ForeignCad.Line)
            {
                polySeg = ((Brimeto.Vce.ForeignCad.LinearEntity2)(entity as Brimeto.Vce.ForeignCad.Line)).ComputePolySeg();
            }
            else if (entity is Brimeto.Vce.ForeignCad.PolyLine)
            {
                polySeg = ((Brimeto.Vce.ForeignCad.LinearEntity2)(entity as Brimeto.Vce.ForeignCad.PolyLine)).ComputePolySeg();
            }

            if ((polySeg != null) == true)
            {
                return AutoDetectionUtil.ConvertSegmentToLine(polySeg.FirstSegment);
            }
            return null;
        }

        /// <summary>
        /// A polyline counts only when it has exactly two nodes, so that it is a single straight
        /// span. Longer polylines and any other entity type return false.
        /// </summary>
        private static bool IsVerticalLine(ISnapIn entity)
        {
            if (entity is Brimeto.Vce.ForeignCad.Line)
            {
                Brimeto.Vce.ForeignCad.Line line = entity as Brimeto.Vce.ForeignCad.Line;
                return AutoDetectionUtil.CheckIsVertical(line.V1, line.V2);
            }
            if (entity is Brimeto.Vce.ForeignCad.PolyLine == true)
            {
                PolySeg polySeg = ((Brimeto.Vce.ForeignCad.LinearEntity2)(entity as Brimeto.Vce.ForeignCad.PolyLine)).ComputePolySeg();
                // Nodes() is enumerated again below for First and Last, so each call walks the
                // node list anew.
                int nodeCount = System.Linq.Enumerable.Count<Node>(polySeg.Nodes());
                if (nodeCount.Equals(2) == true)
                {
                    return AutoDetectionUtil.CheckIsVertical(System.Linq.Enumerable.First<Node>(polySeg.Nodes()).Point, System.Linq.Enumerable.Last<Node>(polySeg.Nodes()).Point);
                }
            }

            return false;
        }

        /// <summary>
        /// Mirrors IsVerticalLine, but uses the horizontal test. Only Line entities and two-node
        /// polylines can return true.
        /// </summary>
        private static bool IsHorizontalLine(ISnapIn entity)
        {
            if (entity is Brimeto.Vce.ForeignCad.Line)
            {
                Brimeto.Vce.ForeignCad.Line line = entity as Brimeto.Vce.ForeignCad.Line;
                return AutoDetectionUtil.CheckIsHorizontal(line.V1, line.V2);
            }
            if (entity is Brimeto.Vce.ForeignCad.PolyLine == true)
            {
                PolySeg polySeg = ((Brimeto.Vce.ForeignCad.LinearEntity2)(entity as Brimeto.Vce.ForeignCad.PolyLine)).ComputePolySeg();
                int nodeCount = System.Linq.Enumerable.Count<Node>(polySeg.Nodes());
                if (nodeCount.Equals(2) == true)
                {
                    return AutoDetectionUtil.CheckIsHorizontal(System.Linq.Enumerable.First<Node>(polySeg.Nodes()).Point, System.Linq.Enumerable.Last<Node>(polySeg.Nodes()).Point);
                }
            }

            return false;
        }

        /// <summary>
        /// Brings any angle in degrees into the range from 0 up to but excluding 360 by whole
        /// turns. For example, -30 becomes 330 and 725 becomes 5.
        /// </summary>
        private static double NormalizeAngle(double angle)
        {
            double fullCircle = 360.0;

            while (angle < 0)
            {
                angle += fullCircle;
            }
            while (angle >= fullCircle)
            {
                angle -= fullCircle;
            }

            if (angle < 0)
            {
                angle = 0.0;
            }
            return angle;
        }

        private static bool IsZeroAngle(double angle)
        {
            // Only angles within 0.001 above a whole turn count as zero, such as 360.0005 or
            // -359.9995. An angle such as 359.9999 normalizes to just under 360 and is not treated
            // as zero.
            return System.Math.Abs(NormalizeAngle(angle)) < 0.001;
        }

        /// <summary>
        /// Compatibility normalization folds variants such as full-width digits and letters into
        /// their plain forms, so labels typed with them still match the ASCII patterns. Passing a
        /// null string throws.
        /// </summary>
        private static string NormalizeText(string text)
        {
            return text.Normalize(NormalizationForm.FormKC);
        }

        /// <summary>
        /// Station and offset default to 0 and stationText to empty, so a false result leaves these
        /// values. The full "prefix station + offset" form is tried before the short "prefix
        /// station" form.
        /// </summary>
        private bool TryParseStationText(string text, out int station, out double offset, out string stationText)
        {
            Regex fullPattern = null, shortPattern = null;
            string prefix = NormalizeText(AutoDetectionSettings.StationTextPrefix);

            station = 0;
            offset = 0.0;
            stationText = string.Empty;

            // With a prefix of "P", the text "P12+15.5" gives a station of 12 and an offset of
            // 15.5. The separator may be + or -, and spaces may surround it. The offset itself
            // carries no sign.
            fullPattern = new Regex(string.Format(@"\b{0}(?'a'[+-]?[0-9]+)\s*[\+\-]\s*(?'b'[0-9]+([\.][0-9]+)?)\b", prefix));
            shortPattern = new Regex(string.Format(@"\b{0}(?'a'[+-]?[0-9]+)\b", prefix));

            // The text is normalized inside this condition, so the Match calls below see the
            // normalized text as well.
            if (fullPattern.IsMatch((text = NormalizeText(text))) == true)
            {
                Match fullMatch = fullPattern.Match(text);
                if (int.TryParse(fullMatch.Groups["a"].Value, out station) == false)
                {
                    return false;
                }
                if (double.TryParse(fullMatch.Groups["b"].Value, out offset) == false)
                {
                    return false;
                }
                // An offset must be below the generated step interval. Otherwise the whole parse
                // fails, and the short form is not tried as a fallback.
                if (((offset < CalculateGeneratedStepInterval()) == false))
                {
                    return false;
                }
                // The label is rebuilt with a "+" whatever separator was matched, so "P12 - 3" is
                // stored as "P12+3".
                stationText = string.Concat(prefix, fullMatch.Groups["a"].Value, "+", fullMatch.Groups["b"].Value);
                return true;
            }
            // The short form gives only a station. For example, "P12" gives a station of 12,
            // leaves the offset at 0 and gives the label "P12".
            if (shortPattern.IsMatch(text))
            {
                Match shortMatch = shortPattern.Match(text);
                if (int.TryParse(shortMatch.Groups["a"].Value, out station) == false)
                {
                    return false;
                }
                stationText = string.Concat(prefix, shortMatch.Groups["a"].Value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The whole text must be the prefix followed by a signed decimal number, with only
        /// whitespace around it. With a prefix of "D", "D12.30" gives 12.3. "D12" and "D 12.30"
        /// fail, because the fractional part is required and no space may follow the prefix.
        /// </summary>
        private bool TryParseDLText(string text, out double value)
        {
            Regex levelPattern = null;
            string prefix = NormalizeText(AutoDetectionSettings.DLTextPrefix);

            text = NormalizeText(text);
            prefix = Regex.Replace(prefix, "", "");
            levelPattern = new Regex(string.Format(@"^[\n\t\s]*{0}(?'a'[+-]?[0-9]+\.[0-9]+)[\n\t\s]*$", prefix));
            text = Regex.Replace(text, "", "");
            value = 0.0;

            if (levelPattern.IsMatch(text) == false)
            {
                return false;
            }

            // The value is read from the named group "a", so the prefix and the surrounding
            // whitespace are excluded.
            return double.TryParse(levelPattern.Match(text).Groups["a"].Value, out value);
        }

        /// <summary>
        /// Returns null unless the active view is a sheet view. The container may be the sheet set
        /// itself, or a BasicSheet whose site is the sheet set. Any other container gives null.
        /// </summary>
        private SheetSetBase GetActiveSheetSet()
        {
            if (((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as HoopsSheetView) == null) == true)
            {
                return null;
            }

            SheetSetBase sheetSet = null;
            IMemberManagement container = ViewHelper.GetContainerForActiveView(true);

            if ((container as SheetSetBase) != null)
            {
                sheetSet = (container as SheetSetBase);
            }
            else if ((container as BasicSheet) != null)
            {
                sheetSet = (((SnapInTransact)(container as BasicSheet)).GetSite() as SheetSetBase);
            }

            return sheetSet;
        }

        /// <summary>
        /// Returns the active sheet view's container as it stands, without resolving it to a sheet
        /// set, or null when no sheet view is active.
        /// </summary>
        private ISnapIn GetActiveSheetContainer()
        {
            if (((Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as HoopsSheetView) == null) == true)
            {
                return null;
            }

            return (ViewHelper.GetContainerForActiveView(true) as ISnapIn);
        }

        /// <summary>
        /// A sheet needs both landscape orientation and a name starting with "CROSS_SECTION". The
        /// second test is an ordinary StartsWith call, so letter case matters.
        /// </summary>
        private static bool IsLandscapeCrossSectionSheet(SheetSetBase sheetSet)
        {
            if ((sheetSet.IsLandscape == true) && ((sheetSet.Name.StartsWith("CROSS_SECTION") == true) == true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one rectangle per grid cell to the caller's list and does nothing when there is
        /// no active sheet set. The list is not cleared first.
        /// </summary>
        private void GetSheetCellAreas(List<RectangleF> areas)
        {
            SheetSetBase sheetSet = GetActiveSheetSet();

            if (((sheetSet == null) == true))
            {
                return;
            }

            // Each margin becomes m plus min(0, m times the factor), so it can only shrink. For
            // example, a margin of 10 with a factor of -0.1 becomes 10 - 1 = 9. If the product is
            // zero or positive, the margin stays at 10.
            float marginLeft = (float)(AutoDetectionSettings.SheetMarginLeft + System.Math.Min(0.0, AutoDetectionSettings.SheetMarginLeft * AutoDetectionUtil.MarginFactor));
            float marginTop = (float)(AutoDetectionSettings.SheetMarginTop + System.Math.Min(0.0, AutoDetectionSettings.SheetMarginTop * AutoDetectionUtil.MarginFactor));
            float marginRight = (float)(AutoDetectionSettings.SheetMarginRight + System.Math.Min(0.0, AutoDetectionSettings.SheetMarginRight * AutoDetectionUtil.MarginFactor));
            float marginBottom = (float)(AutoDetectionSettings.SheetMarginBottom + System.Math.Min(0.0, AutoDetectionSettings.SheetMarginBottom * AutoDetectionUtil.MarginFactor));
            double innerWidth, innerHeight;
            // For landscape cross-section sheets, the printed width and height are swapped, so
            // columns run along the printed height.
            if ((IsLandscapeCrossSectionSheet(sheetSet) == true))
            {
                innerWidth = sheetSet.PrintedHeight;
                innerHeight = sheetSet.PrintedWidth;
            }
            else
            {
                innerWidth = sheetSet.PrintedWidth;
                innerHeight = sheetSet.PrintedHeight;
            }
            // For example, an inner width of 200 with left and right margins of 10 and 2 columns
            // gives cells 90 wide. Their left edges are at 10 and 100.
            float cellWidth = (float)((innerWidth - (marginLeft + marginRight)) / AutoDetectionSettings.NumOfColumn);
            float cellHeight = (float)((innerHeight - (marginTop + marginBottom)) / AutoDetectionSettings.NumOfRow);
            int column;
            for (column = 0; column < AutoDetectionSettings.NumOfColumn; column += 1)
            {
                float cellLeft = column * cellWidth + marginLeft;
                int row;
                // Rows are added from the top row down within each column, and columns run left to
                // right. The list is therefore ordered column by column, starting at the top-left
                // cell. The Y value of each rectangle is the cell's bottom edge, measured from the
                // bottom margin.
                for (row = AutoDetectionSettings.NumOfRow; row > 0; row -= 1)
                {
                    float cellBottom = (row - 1) * cellHeight + marginBottom;
                    areas.Add(new RectangleF(cellLeft, cellBottom, cellWidth, cellHeight));
                }
            }
        }

        /// <summary>
        /// Any missing input returns null. This covers the project, the picked profile view, the
        /// chosen vertical alignment, the elevation at the station, and the intersection of the two
        /// lines.
        /// </summary>
        private MappedCrossSection CreateMappedCrossSection(AutoDetectionResultData result)
        {
            Brimeto.Vce.Core.Components.Project project = GetCurrentProject();

            if (((project == null) == true))
            {
                return null;
            }
            Brimeto.Vce.Alignment.ProfileView profileView = sheetPicker.SelectedEntity() as Brimeto.Vce.Alignment.ProfileView;
            if ((profileView == null) == true)
            {
                return null;
            }
            if ((specifyLayerComboBox.SelectedIndex == -1) == true)
            {
                return null;
            }
            // The combo box value is used as a serial number and looked up in the project's
            // concordance. The result must be a vertical alignment.
            Brimeto.Vce.Alignment.VerticalAlignment verticalAlignment = project.Concordance.Lookup((System.UInt32)specifyLayerComboBox.SelectedValue) as Brimeto.Vce.Alignment.VerticalAlignment;
            if ((verticalAlignment == null) == true)
            {
                return null;
            }
            double elevation;
            if (TryGetElevationAtStation(result.StationDistance, out elevation) == false)
            {
                return null;
            }

            Point3D centerLinePoint = new Point3D();
            Point3D datumLinePoint = new Point3D();
            Point3D intersection = default(Point3D);
            Vector3D centerLineDirection = GetPlanVector(result.CLObject, out centerLinePoint);
            Vector3D datumLineDirection = GetPlanVector(result.DLObject, out datumLinePoint);
            double t, s;

            // The centre-line and datum-line directions are extended as infinite lines. If the
            // lines are parallel, no intersection is found and nothing is created.
            if (Brimeto.Vce.Geometry.Line2D.IntersectInfiniteLine(ref centerLinePoint, ref centerLineDirection, ref datumLinePoint, ref datumLineDirection, out t, out s, out intersection) == false)
            {
                return null;
            }

            intersection.Z = 0.0;

            Point3D positionOnSheet = intersection;
            // The sheet position is raised by the elevation difference divided by the vertical
            // scale. For example, an elevation of 105.0, a datum level of 100.0 and a vertical
            // scale of 10 move it up by 0.5.
            positionOnSheet.Y += (elevation - result.DLElevation) / AutoDetectionSettings.VerticalScale;
            WorldView worldView = null;

            if ((worldView = (WorldView)(project.GetMemberContainer(MandatoryContainers.WorldView))) == null)
            {
                return null;
            }

            // An existing mapping for the same profile view, vertical alignment and station is
            // reused instead of duplicated. When the checkbox asks for it, its old child objects
            // are removed first.
            MappedCrossSection mapped = MappedCrossSection.FindMappedCrossSection(worldView, profileView.SerialNumber, verticalAlignment.SerialNumber, result.StationDistance);
            if (((mapped == null) == true))
            {
                mapped = MappedCrossSection.CreateMappedCrossSection(worldView, profileView.SerialNumber, verticalAlignment.SerialNumber, result.StationDistance);
                if (((mapped == null) == true))
                {
                    return null;
                }
            }
            else
            {
                if (deletePreviousFiguresCheckBox.Checked == true)
                {
                    mapped.RemoveAllChildObjects();
                }
            }

            mapped.HorizontalAlignmentSerial = profileView.SerialNumber;
            mapped.SheetSerial = result.BasicSheet.SerialNumber;
            mapped.VerticalScale = AutoDetectionSettings.VerticalScale;
            mapped.PositionOnSheet = positionOnSheet;
            mapped.StationText = result.StationText;
            mapped.Station = result.StationDistance;
            mapped.VerticalAlignmentSerial = verticalAlignment.SerialNumber;
            mapped.HorizontalScale = AutoDetectionSettings.HorizontalScale;
            // RectangleF.Top is the rectangle's Y and Bottom is Y plus Height. The limits
            // therefore run from the area's Y edge to its opposite edge.
            mapped.LimitsOnSheet = new Limits3D(new Point3D(result.Area.Left, result.Area.Top), new Point3D(result.Area.Right, result.Area.Bottom));
            return mapped;
        }

        /// <summary>
        /// Returns true only after every result marked for projection has been mapped and the
        /// transaction committed. It returns false before the transaction starts when the project
        /// is missing or the checks fail.
        /// </summary>
        private bool ApplyMappedCrossSections()
        {
            Brimeto.Vce.Core.Components.Project project = GetCurrentProject();
            if ((project != null) == false)
            {
                return false;
            }
            UpdateAutoDetectionSettings();
            if (InputParamAreValid(false) == true)
            {
                return false;
            }
            if (IsDetectionContentInvalid(false) == true || AreCheckboxesInvalid(false) == true)
            {
                return false;
            }

            Brimeto.Vce.Core.ITransactionControl trans = project.TransactionManager;
            // The begin mark and the end mark bracket all of the mappings in one undo step for the
            // command.
            trans.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Simple, Command.Caption);
            using (Brimeto.Vce.Core.TransactMethodCall tc = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)trans))
            {
                int i = 0, j = 0;
                // Only results flagged for projection are mapped. Other detected results are
                // ignored.
                IEnumerable<AutoDetectionResultData> results = from x in AutoDetectionResultDatas where x.IsProjection select x;

                foreach (AutoDetectionResultData item in results)
                {
                    MappedCrossSection mcs = CreateMappedCrossSection(item);
                    // The loop stops at the first result that cannot be mapped. Commit, the end
                    // mark and clearing the selection are then not reached.
                    if ((mcs != null) == false)
                    {
                        return false;
                    }

                    if (transformCheckBox.Checked == true)
                    {
                        int delta;
                        CreateTransformedSheetAutoDetectionObjects(mcs, item, out delta);
                        // i counts the mapped cross sections, and j sums the number of transformed
                        // objects reported for each one.
                        j += delta;
                    }
                    i += 1;
                }

                if (transformCheckBox.Checked == true)
                {
                    ShowResultMessage(i, j);
                }
                else
                {
                    // When no transform was requested, -1 is passed as the object count.
                    ShowResultMessage(i, -1);
                }

                // Settings are saved inside the transaction, before Commit.
                SaveSettings();
                tc.Commit();
            }
            trans.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Simple);

            ((ISelectionOfEntities)(Brimeto.Vce.Core.GlobalSelection.Items(project))).Clear();
            return true;
        }
    }
}
