/*
 * Turns the selected rows of a data grid into cross-section sheet builders and lays them out on a
 * rectangular grid of sheet cells. CreateCrossSectionSheetBuilderList copies one base builder for
 * each row, using TryGetSelectedPolyseg to get the row's baseline and the figures cut along it. It
 * then names each builder and asks GetViewVector for the cell origins. It picks a scale, either
 * typed in or chosen by GetAutoScale from a stepped series, and gives each builder its scale,
 * origin and ruler size. The polyline helpers look objects up by serial number in the project
 * concordance and flatten curved or tilted lines before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using GARTEBEX.UI.Commands.TargetExtraction;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.Design;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utilities;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Returns an empty list when no row yields usable geometry or when no positive scale can
        /// be found.
        /// </summary>
        private List<SurfaceCrossSectionFigureBuilder> CreateCrossSectionSheetBuilderList()
        {
            List<SurfaceCrossSectionFigureBuilder> resultList = new List<SurfaceCrossSectionFigureBuilder>();

            // Holds every setting shared by all sheets; each row's builder is copied from it, so
            // per-row values set later never leak between sheets.
            SurfaceCrossSectionFigureBuilder baseBuilder = new SurfaceCrossSectionFigureBuilder(_project, _queryTextMetrics)
            {
                UseExistingName                 = _existingNameRadioButton.Checked,
                RulerTextStyle                  = mTextStyleTextStyle.SelectedStyle(),
                VerticalRulerPitch              = VerticalRulernumericEdit.Value,
                CreateHatchObject               = _hatchPointsRadioButton.Checked,
                CreateNameBoth                  = _nameBothEndsRadioButton.Checked,
                IsSheetView                     = true,
                VerticalExaggeration            = _verticalExaggerationEdit.Value,
                CreateOnPlanView                = _planViewTextCheckBox.Checked,
                Need3DArrow                     = _line3DFigureRadioButton.Checked,
                GetColorsFromPointsTrueColor    = PointTrueColorCheckBox.Checked,
                CrossSectionTitleTextStyle      = cSTitleTextStyleTextStyle.SelectedStyle(),
                CrossSectionFigureTextStyle     = _planViewTextStyle.SelectedStyle(),
                CrossSectionFigureLayer         = _PlanViewLayer.SelectedSerialNumber(),
                CrossSectionTitleLayer          = _TitleLayer.SelectedSerialNumber(),
                RulerLayer                      = _RulerLayer.SelectedSerialNumber(),
                VerticalRulerInterval           = (int)LTIntervalnumericEdit.Value,
                HorizontalRulerInterval         = (int)_horizontalRulerIntervalEdit.Value,
                ShortenNoTextRuler              = _shortRulersCheckBox.Checked,
                HorizontalRulerPitch            = HoizontalRulernumericEdit.Value,
                NeedTraverse                    = false,
                ViewUCS                         = null,
                HatchSize                       = _hatchSizeEdit.Distance
            };

            // A layer of 0 stands for "not specified" when the boundary-layer checkbox is off.
            baseBuilder.HatchBoundaryLayer = _specifyBoundaryLayerCheckBox.Checked ? _hatchBoundaryLayer.SelectedSerialNumber() : 0U;

            var nameStr = _lineNamePrefixTextBox.Text;
            var compliment = string.Empty;
            var useNumber = false;
            int num = 0;

            // A numeric first symbol switches naming to a counter that starts at that value, so
            // "5" with prefix "L" gives L5, L6, L7 and so on.
            if (int.TryParse(_firstSymbolTextBox.Text, out num))
            {
                useNumber = true;
            }

            // Only rows whose Tag holds a uint serial number take part, and rows whose geometry or
            // size can't be computed are skipped without a name, so counter values stay
            // consecutive over the kept sheets.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Tag is uint serialNumber)
                {
                    if (TryGetSelectedPolyseg(serialNumber, out PolySeg resultPolyseg, out List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> resultFigure, out bool needSwapXY) is false)
                    {
                        continue;
                    }

                    // Takes over the base settings through the copy constructor, then adds this
                    // row's baseline, figures and orientation.
                    var builder = new SurfaceCrossSectionFigureBuilder(baseBuilder);
                    builder.BaseLine = resultPolyseg;
                    builder.CrossSectionFigures = resultFigure;
                    builder.IsVerticalPolySeg = needSwapXY;

                    // Size has to be known before layout, because GetAutoScale reads SizeX, SizeY,
                    // OffsetX and OffsetY from every kept builder.
                    if (builder.ComputeSize() is false)
                    {
                        continue;
                    }

                    if (_existingNameRadioButton.Checked)
                    {
                        builder.NameText = GetName(serialNumber);
                    }
                    else
                    {
                        if (useNumber)
                        {
                            // The post-increment gives this sheet the current value and leaves the
                            // next value ready for the following sheet.
                            compliment = num++.ToString();
                        }
                        else
                        {
                            // Without a numeric start, the previous suffix is passed back in, so
                            // each name is derived from the one before it, starting from an empty
                            // string.
                            compliment = RetrieveValidSheetName(compliment, false);
                        }

                        builder.NameText = nameStr + compliment;
                    }

                    resultList.Add(builder);
                }
            }

            if (resultList.Count == 0)
            {
                return resultList;
            }

            // Origins come back column by column, and directionX and directionY receive the width
            // and height of one cell.
            var origins = GetViewVector(out var directionX, out var directionY);

            var scale = _autoScaleRadioButton.Checked ? GetAutoScale(resultList, directionX, directionY) : SectionIntervalnumericEdit.Value;

            // A scale of zero or below makes the whole result empty rather than laying out some of
            // the sheets.
            if (scale <= 0.0)
            {
                return new List<SurfaceCrossSectionFigureBuilder>();
            }

            int index = 0;
            int num2 = origins.Count();
            foreach (var builder in resultList)
            {
                builder.Scale = scale;
                // Each figure starts 10% of a cell in from the cell corner, which leaves a margin
                // before the 79% area used for rulers and for auto scaling.
                builder.Origin = new Point3D(origins[index].X + directionX * 0.1, origins[index].Y + directionY * 0.1);

                if (_drawRulerEndOfRangeCheckBox.Checked)
                {
                    builder.SetRulerSize(directionX * 0.79, directionY * 0.79);
                }

                // When there are more sheets than cells, the index wraps to 0, so sheet number
                // cells+1 reuses the first cell's origin.
                if (++index == num2)
                {
                    index = 0;
                }
            }

            return resultList;
        }

        /// <summary>
        /// The required ratio is the largest figure extent divided by the room left in 79% of a
        /// cell after the largest offset, taken in X and in Y; the larger of the two is then
        /// rounded to a value from _sectionIntervalArray scaled by a power of ten.
        /// </summary>
        private double GetAutoScale(IReadOnlyList<SurfaceCrossSectionFigureBuilder> builders, double directionX, double directionY)
        {
            var maxXSize                = builders.Max(x => x.SizeX);
            var maxYSize                = builders.Max(x => x.SizeY);
            var minXSpace               = (directionX * 0.79) - builders.Max(x => x.OffsetX);
            var requestedXScale         = maxXSize / minXSpace;

            var maxYOffset              = builders.Max(x => x.OffsetY);
            var requestedYScale         = Math.Max(requestedXScale, maxYSize / ((directionY * 0.79) - maxYOffset));

            // A negative result means the offsets alone are wider or taller than the usable area;
            // the error is shown only while previewing, and 0 is returned, which makes the caller
            // return an empty list.
            if (requestedYScale < 0.0)
            {
                if (_isPreviewChecking)
                {
                    statusProvider1.SetError(mTextStyleTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_TextToBig);
                    BlinkError("textBoxStartNumber", mTextStyleTextStyle);
                }
                return 0.0;
            }

            double result = 1.0;
            double factor = 1.0;
            int index = 0;
            int count = _sectionIntervalArray.Count();

            // Upward search: it steps through the array from its first entry, multiplying by 10
            // after each full pass, until the value reaches the requested ratio. For an array {1,
            // 2, 5} and a ratio of 3.4 it tries 1, 2 and then 5, and returns 5.
            if (requestedYScale > 1.0)
            {
                while (requestedYScale > result)
                {
                    result = _sectionIntervalArray[index++] * factor;
                    if (index == count)
                    {
                        index = 0;
                        factor *= 10.0;
                    }
                }

                return result;
            }

            // Downward search: it steps from the array's last entry toward its first, dividing by
            // 10 after each full pass, and keeps the last value that was still at or above the
            // ratio. For an array {1, 2, 5} and a ratio of 0.3 it tries 5, 2, 1, 0.5 and 0.2, and
            // returns 0.5.
            index = 1;
            double before = result;
            while (requestedYScale < result)
            {
                before = result;
                result = _sectionIntervalArray[count - index++] * factor;
                if (index > count)
                {
                    index = 1;
                    factor /= 10.0;
                }
            }

            // The loop stops on the first value below the ratio, so the value before it is the one
            // returned; a ratio of exactly 1 skips the loop and returns 1.
            result = before;
            return result;
        }

        /// <summary>
        /// Splits the area between the two corner points into columns by rows of equal cells and
        /// returns the lower-left corner of each cell.
        /// </summary>
        private Point3D[] GetViewVector(out double directionX, out double directionY)
        {
            var count                  = (int)_columnCountEdit.Value;
            var rowCount               = (int)_rowCountEdit.Value;

            var viewFromCoordinate     = _areaFirstCornerEdit.Coordinate;
            var viewToCoordinate       = _areaSecondCornerEdit.Coordinate;

            // Taking the minimum and maximum of each axis means the two corners may be picked in
            // any order.
            Point3D viewFromVector     = new Point3D(Math.Min(viewFromCoordinate.X, viewToCoordinate.X), Math.Min(viewFromCoordinate.Y, viewToCoordinate.Y));
            Point3D viewToVector       = new Point3D(Math.Max(viewFromCoordinate.X, viewToCoordinate.X), Math.Max(viewFromCoordinate.Y, viewToCoordinate.Y));

            directionX                 = (viewToVector.X - viewFromVector.X) / count;
            directionY                 = (viewToVector.Y - viewFromVector.Y) / rowCount;
            
            var origins = new Point3D[rowCount * count];
            var index   = 0;
            // The outer loop runs over columns, so the order is column 0 from bottom to top, then
            // column 1 and so on; with 2 columns and 3 rows, origin 3 is the bottom cell of the
            // second column.
            for (int i = 0; i < count; i++)
            {
                for (int v = 0; v < rowCount; v++)
                {
                    var coordinate = new Point3D(viewFromVector.X + directionX * i, viewFromVector.Y + directionY * v, 0.0);
                    origins[index]   = coordinate;
                    index +=1;
                }
            }

            return origins;
        }

        private string GetName(uint serialNumber)
        {
            var item = _project.Concordance.Lookup(serialNumber) as IName;
            var str  = item?.Name;

            // Returns an empty string both when the serial number isn't found and when the object
            // has no IName name.
            return !(str != null) ? string.Empty : str;
        }

        /// <summary>
        /// Succeeds only when a baseline was found and at least one figure was produced; if neither
        /// the 3D-line nor the surface option is checked, no figures are made and it returns false.
        /// </summary>
        private bool TryGetSelectedPolyseg(uint serialNumber, out PolySeg resultPolyseg, out List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> resultFigure, out bool needSwapXY)
        {
            needSwapXY = false;
            resultPolyseg = GetSelected3DPolyseg(serialNumber);
            resultFigure  = null;

            if (resultPolyseg is not null && _line3DFigureRadioButton.Checked)
            {
                var serialNumberObject = _project.Concordance.Lookup(serialNumber);
                if (serialNumberObject is null)
                {
                    resultFigure = null;
                }

                var serialNumberObjectViewMember = serialNumberObject as IViewMember;
                
                // The figure's layer comes from the object when it is a view member; otherwise it
                // falls back to the fixed layer 8.
                uint layer;
                if (serialNumberObjectViewMember is null)
                {
                    layer = 8U;
                }
                else
                {
                    layer = serialNumberObjectViewMember.Layer;
                }

                if (serialNumberObject is null)
                {
                    return false;
                }

                var name       = serialNumberObject as IName;
                var nameString = name is not null ?name.Name : string.Empty;
                // Profile views return their vertical line already, and needSwapXY comes back true
                // in that case.
                var gisLine    = Get3DPolyseg(serialNumberObject, out needSwapXY);

                // For other lines, a successful conversion to a vertical line also sets the swap
                // flag and trims the baseline to match.
                if(needSwapXY is false)
                {
                    PolySeg transformedLine = null;
                    if (PolySegTransformHelper.Transform3DPolysegToVerticalPolyseg(gisLine, ref transformedLine))
                    {
                        needSwapXY = true;
                        gisLine    = transformedLine;
                        PolySegTransformHelper.TrimBaseLineIfNeeded(ref resultPolyseg);
                    }
                }
                
                // In 3D-line mode the line itself is the only figure, carrying the layer and name
                // of its source object.
                resultFigure = new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>
                {
                    new SurfaceCrossSectionFigureHelper.CrossSectionFigure(gisLine, layer, nameString)
                };
            }
            else if (resultPolyseg is not null && _surfaceFigureRadioButton.Checked)
            {
                // In surface mode the figures are cut from the selected surfaces and point clouds
                // together, within the search width on each side of the baseline.
                var width = searchWidth.Distance;
                resultFigure = SurfaceCrossSectionFigureHelper.GetCrossSectionWithLayer(_project, resultPolyseg, width,
                    _surfacesGrid.GetSelectedEntitiesWithLayer().Concat(_pointCloudsGrid.GetSelectedEntitiesWithLayer()).ToList());
            }

            if (resultPolyseg is not null && resultFigure is not null)
            {
                return resultFigure.Count > 0;
            }
            
            return false;
        }

        /// <summary>
        /// isGisData is true only for a ProfileView, and in that case its vertical polyline is
        /// taken instead of the plan one.
        /// </summary>
        private PolySeg Get3DPolyseg(ISnapIn snapIn, out bool isGisData)
        {
            isGisData = false;
            if (snapIn is ProfileView row)
            {
                isGisData = true;
                return GetSelected3DPolyseg(row.SerialNumber, true);
            }

            return GetSelected3DPolyseg(snapIn.SerialNumber);
        }

        /// <summary>
        /// Returns null when the serial number doesn't resolve to an IPolyseg or when that object
        /// yields no polyline.
        /// </summary>
        private PolySeg GetSelected3DPolyseg(uint serialNumber, bool isVert = false)
        {
            PolySeg polySeg;
            if (isVert is false)
            {
                var polyseg = _project.Concordance.Lookup(serialNumber) as IPolyseg;
                polySeg     = polyseg?.ComputePolySeg();
            }
            else
            {
                var polyseg = _project.Concordance.Lookup(serialNumber) as IPolyseg;
                polySeg     = polyseg?.ComputeVerticalPolySeg();
            }

            if (polySeg is null)
            {
                return null;
            }

            // Any node that isn't a straight line, such as an arc, makes the whole polyline be
            // replaced by straight segments, using the project's proximity tolerances and maximum
            // segment length.
            if (polySeg.Nodes().Any(x => x.Type != NodeType.LINE))
            {
                IModel3DCompSettings model3DCompSettings = Model3DCompSettings.ProvideSettingsObject(_project);
                polySeg = polySeg.Linearize(true, model3DCompSettings.HorzProximityTolerance, model3DCompSettings.VertProximityTolerance,
                    model3DCompSettings.MaximumSegmentLength, 0, (PolySeg)null, false, 0);
            }

            var normal = polySeg.Normal;

            // The test is for an exact match, so only a normal of exactly (0, 0, 1) keeps the
            // polyline as it is; even a slightly tilted normal leads to the transform below.
            if (normal.X == 0.0 && normal.Y == 0.0 && normal.Z == 1.0)
            {
                return polySeg;
            }

            // Mapping each point through the inverse plane transform puts a tilted polyline into
            // its own plane's coordinates. The new polyline is rebuilt from the points alone.
            var matrix  = Matrix4D.Inverse(Plane3D.GetTransformMatrix(polySeg.Normal));
            var result  = new PolySeg();

            foreach (var point in polySeg.Point3Ds())
            {
                result.Add(matrix.TransformPoint(point));
            }

            return result;
        }
    }
}
