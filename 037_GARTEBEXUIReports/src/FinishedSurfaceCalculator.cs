/*
 * Measures how far finished data lies above or below an initial surface inside boundary polygons,
 * then summarizes those height differences per standard setting. The finished data is a
 * triangulated model or a point cloud. Two paths exist. The isopach path builds surfaces from
 * per-point differences: CreateIsopach or CreateIsopachInformations, then
 * UpdateIsopachInformations. The grid path reduces each cell's inspection points to one value:
 * SetTargetArea per area, CreateGridData, CreateGridInformation per boundary, then
 * UpdateGridInformations. The grid calls share _gridManagers, the grid extent fields and
 * _resultGridDatas, so they must run in that order. Per-point rows in _originalDataOfCalculations
 * are collected during computation and later tagged with a setting and a pass result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.UI.Reports;
using GARTEBEX.ViewModel.Helpers;
using Brimeto.Sdk.Coordinates;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using static Brimeto.Vce.ForeignCad.Poly3D;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using ModelBoundaries = Brimeto.Vce.Gem.ModelBoundaries;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Holds report settings read once in the constructor and the state built up by the grid and
    /// isopach computations. _isopachInformations and _gridInformations are only ever appended to,
    /// so results accumulate across calls on one instance.
    /// </summary>
    class FinishedSurfaceCalculator
    {
        /// <summary>
        /// Each entry pairs a linearized target boundary with its exclusion polygons. A point
        /// counts as inside when it lies in Item1 and in none of Item2. SetTargetArea is the only
        /// writer; the inspection-point distribution and ComputingGridError read it. Until
        /// SetTargetArea has been called, every grid point is treated as outside.
        /// </summary>
        private readonly List<Tuple<PolySeg, List<PolySeg>>> _targetAreaList =
            new List<Tuple<PolySeg, List<PolySeg>>>();

        /// <summary>
        /// One entry per isopach boundary; UpdateIsopachInformations later groups these by
        /// SettingName.
        /// </summary>
        private readonly List<IsopachInformation> _isopachInformations = new List<IsopachInformation>();
        /// <summary>
        /// One entry per claimed grid boundary; UpdateGridInformations later groups these by
        /// SettingName.
        /// </summary>
        private readonly List<GridInformation> _gridInformations = new List<GridInformation>();
        private Project _project;
        private Model3D _initialSurface;
        private ISnapIn _finalData;
        private bool _isThinningOut;
        private bool _checkPointExist;
        /// <summary>
        /// Cell edge length. It starts as NaN, but the constructor replaces it with the report's
        /// thinning-out size. It drives cell indexing and grid area (cell count times size
        /// squared).
        /// </summary>
        private double _gridSize = double.NaN;
        /// <summary>
        /// Grid extent, written by ref through FinishedReportCalculator.GetSurfaceEdge.
        /// GetCreatingGridManagers treats X as [start, end) and Y as (start, end].
        /// </summary>
        private double _gridStartX;
        private double _gridStartY;
        private double _gridEndX;
        private double _gridEndY;
        private FinishedSurfaceReport.InspectionValue _inspectionValueType;
        private IProgressBarControl _progressBar;
        /// <summary>
        /// Cells indexed [column][row]. Column counts eastwards from _gridStartX and row counts
        /// downwards from _gridEndY, as the index arithmetic in GetCreatingGridManagers shows.
        /// </summary>
        private CreatingGridManager[][] _gridManagers;
        /// <summary>
        /// Cells that survived ComputingGridError. CreateGridInformation claims cells and removes
        /// them from this same list, so a cell ends up in at most one boundary.
        /// </summary>
        private List<GridData> _resultGridDatas;
        /// <summary>
        /// Per-point rows. MakeGridSurface appends to this list, ComputingGridError replaces it
        /// wholesale, and SetError tags it afterwards. OriginalData returns whichever list object
        /// is current at the time of the call.
        /// </summary>
        private List<OriginalDataOfCalculation> _originalDataOfCalculations;

        private HeatmapColorSetting _heatmapColorSetting;

        /// <summary>
        /// Copies the report settings and resolves the initial surface and final data by serial
        /// number. _initialSurface is null when that serial number does not resolve to a Model3D.
        /// Nothing is computed here.
        /// </summary>
        public FinishedSurfaceCalculator(Project project, FinishedSurfaceReport report,
            IProgressBarControl progressBar)
        {
            _project = project;
            _isThinningOut = report.IsThinningOut;
            _initialSurface = project.Concordance.Lookup(report.InitialSurfaceSerialNumber) as Model3D;
            _finalData = project.Concordance.Lookup(report.FinalEntitySerialNumber);
            _gridSize = report.ThinningOutSize;
            _checkPointExist = report.CheckPointExist;
            _inspectionValueType = report.InspectionValueType;
            _progressBar = progressBar;
            _originalDataOfCalculations = new List<OriginalDataOfCalculation>();
            _heatmapColorSetting = report.HeatmapColorsetting;
        }

        /// <summary>
        /// Registers one target boundary with its exclusions for later filtering. A boundary whose
        /// polygon is missing or has two or fewer nodes is ignored entirely, exclusions included.
        /// Exclusions that do not resolve or are degenerate are dropped one by one. Registering the
        /// same serial number twice adds the area twice.
        /// </summary>
        public void SetTargetArea(uint targetAreaSerialNumber, uint[] exceptAreaSerialNumbers)
        {
            var targetArea =
                _project.Concordance.Lookup(targetAreaSerialNumber) as IRepresentGraphically;
            var targetAreaPoly = PolyseqForOutput(targetArea);
            if (targetAreaPoly == null || targetAreaPoly.NumberOfNodes <= 2) return;
            var exceptArea = new List<PolySeg>();
            foreach (var exceptAreaSerialNumber in exceptAreaSerialNumbers)
            {
                var area = _project.Concordance.Lookup(exceptAreaSerialNumber) as IRepresentGraphically;
                if (area == null) continue;
                var poly = PolyseqForOutput(area);
                if (poly != null && poly.NumberOfNodes > 2) exceptArea.Add(poly);
            }

            _targetAreaList.Add(new Tuple<PolySeg, List<PolySeg>>(targetAreaPoly, exceptArea));
        }

        public List<OriginalDataOfCalculation> OriginalData => _originalDataOfCalculations;

        public Model3D InitialSurface => _initialSurface;

        #region Func For Boundary

        /// <summary>
        /// Only the first intersection polyseg of the object is used. It is broken into straight
        /// segments using the project's horizontal and vertical proximity tolerances and maximum
        /// segment length, so node counts and point-in-polygon tests refer to that linearized
        /// shape. Returns null when the object yields no polysegs.
        /// </summary>
        private PolySeg PolyseqForOutput(IRepresentGraphically outputObject)
        {
            var polys = outputObject.GetIntersectionPolysegs();
            if (polys == null || polys.Length == 0) return null;
            var settings = Model3DCompSettings.ProvideSettingsObject(_project);
            return polys[0].Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance,
                settings.MaximumSegmentLength, null);
        }

        /// <summary>
        /// Collects raw points: every vertex of a model, or every point the cloud integration
        /// delivers. Any other snap-in yields an empty array, so MakeGridSurface and MakeGridGem
        /// then end up with fewer than three vertices and return null.
        /// </summary>
        private Point3D[] GetPoint3Ds(ISnapIn finalData)
        {
            if (finalData is Model3D model)
            {
                var points = new Point3D[model.NumberOfVertices];
                for (var i = 0; i < points.Length; i++) points[i] = model.GetVertexPoint(i);
                return points;
            }

            if (finalData is IPointCloudRegion pointCloudRegion)
            {
                // The array is sized from the reported count and trimmed when the callback
                // delivers fewer points. For example, a count of 1000 with 990 callbacks leaves a
                // 990-element array.
                var pointsCount = (int) pointCloudRegion.Integration.PointCount;
                var points = new Point3D[pointsCount];

                int i = 0;
                pointCloudRegion.Integration.GetPoints((p) => points[i++] = p);
                if (pointsCount != i) System.Array.Resize(ref points, i);

                return points;
            }

            return new Point3D[0];
        }

        /// <summary>
        /// Builds a new model in the world view whose vertices are finished points lowered by the
        /// basis height beneath them, so its elevation bands show the difference. Points come from
        /// the thinned grid or from all raw points. A point survives only if it is inside
        /// targetArea, outside every exceptArea and over the basis. Each survivor is also recorded
        /// in _originalDataOfCalculations. Returns null on cancellation or when fewer than three
        /// points survive; in both cases no model is added.
        /// </summary>
        private Model3D MakeGridSurface(Model3D basis, ISnapIn finalData, PolySeg targetArea, PolySeg[] exceptArea,
            string gridSurfaceName, FinishedSurfaceReport.ColorMappingSettings colorSetting,
            StandardSetting standardSetting)
        {
            var display = _project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            var name = gridSurfaceName;
            // Finds an unused name. If the boundary name is taken, the default-name format is
            // filled with the base name and 1, then 2, and so on, until Model3D.FindName finds no
            // match.
            for (int i = 0; (Model3D.FindName(display, name) != null); ++i)
            {
                name = string.Format(StrongTypedStringTable.FinishedReportCalculator_DefaultProcessModelName, gridSurfaceName,
                    i + 1);
            }

            var vertices = new List<Point3D>();
            Point3D[] points;
            if (_isThinningOut)
                points = MovingGridSurface(basis, finalData);
            else
                points = GetPoint3Ds(finalData);
            // Cancellation during thinning stops here, before any model is created.
            if (_progressBar.Cancelled) return null;
            for (var i = 0; i < points.Length; i++)
            {
                var point = points[i];
                if (!FinishedReportCalculator.CheckPointInPolyseg(targetArea, point)) continue;
                if (exceptArea.Length != 0)
                {
                    var isContinue = false;
                    foreach (var poly in exceptArea)
                    {
                        if (FinishedReportCalculator.CheckPointInPolyseg(poly, point)) isContinue = true;
                    }

                    if (isContinue) continue;
                }

                // Points with no basis surface below them are dropped. For the rest, Z becomes
                // finished minus basis; for example, 105.32 over 105.30 gives 0.02.
                if (!basis.PickSurface(point, out var hitPoint)) continue;

                point.Z = point.Z - hitPoint.Z;
                // The row receives points[i] and the basis height; its constructor derives the
                // error, pass result and ratio from the setting's limits.
                _originalDataOfCalculations.Add(new OriginalDataOfCalculation(points[i], hitPoint.Z,
                    standardSetting));
                vertices.Add(point);
            }

            // Three vertices are the minimum for a triangulated surface.
            if (vertices.Count < 3) return null;
            var surface = display.Add(typeof(Model3D).GUID) as Model3D;

            surface.Name = name;
            surface.SetElevationDisplayBands(colorSetting.ElevationDisplaySmooth, colorSetting.ElevationDisplayBands,
                colorSetting.ElevationDisplayColors);
            surface.Classification = SurfaceClassification.Default;
            surface.Mode &= ~DisplayMode.Shaded;
            surface.Mode |= DisplayMode.WireFrame;
            // All vertices are added to the batch builder before Construction, and Construction
            // runs before CommitGem.
            var batchBuilderModel = surface.GetGemBatchBuilder();
            foreach (var vertex in vertices)
            {
                var point = vertex;
                batchBuilderModel.AddVertex(ref point);
            }
            batchBuilderModel.Construction();
            batchBuilderModel.CommitGem();
            return surface;
        }

        /// <summary>
        /// Selects points the same way as MakeGridSurface, with three differences. The result is a
        /// standalone Gem that is not added to the project. Exclusion areas are not filtered. No
        /// per-point rows are recorded. Returns null on cancellation or when fewer than three
        /// vertices remain; otherwise the gem's surface is constructed before returning.
        /// </summary>
        private Gem MakeGridGem(Model3D basis, ISnapIn finalData, PolySeg targetArea)
        {
            var gem = new Gem(Gem.ModelType.Gem3d);
            Point3D[] points;
            if (_isThinningOut)
                points = MovingGridSurface(basis, finalData);
            else
                points = GetPoint3Ds(finalData);
            if (_progressBar.Cancelled) return null;
            for (var i = 0; i < points.Length; i++)
            {
                var point = points[i];
                if (!FinishedReportCalculator.CheckPointInPolyseg(targetArea, point)) continue;
                if (!basis.PickSurface(point, out var hitPoint)) continue;
                point.Z = point.Z - hitPoint.Z;
                gem.AddVertex(false, GemVertexType.Regular, 0, ref point);
            }

            if (gem.NumberOfVertices < 3) return null;
            gem.ConstructSurface();
            return gem;
        }

        /// <summary>
        /// Scans all basis vertices by horizontal distance; the first vertex at the smallest
        /// distance wins. An empty basis returns Point3D.Undefined, which GetFeatures skips.
        /// </summary>
        private Point3D GetNearestPoint(Point3D basePoint, Model3D basis)
        {
            var nearestPoint = Point3D.Undefined;
            var distance = double.NaN;
            var n = basis.NumberOfVertices;
            for (var i = 0; i < n; i++)
            {
                var temp = basis.GetVertexPoint(i);

                var tempDistance = Point3D.Distance2D(ref basePoint, ref temp);
                if (double.IsNaN(distance) || tempDistance < distance)
                {
                    nearestPoint = temp;
                    distance = tempDistance;
                }
            }

            return nearestPoint;
        }

        /// <summary>
        /// Creates a closed 3D polyline that follows a boundary in plan, in the same site as the
        /// boundary. Each node takes the Z of the nearest basis vertex. Layer and colour come from
        /// the boundary when it is a ViewableEntity or a Linestring; otherwise a common layer and
        /// the by-layer colour are used. Returns the new serial number, or 0 when the boundary
        /// cannot be resolved or no Poly3D is created.
        /// </summary>
        private uint GetFeatures(uint targetAreaSerialNumber, Model3D basis)
        {
            var targetArea =
                _project.Concordance.Lookup(targetAreaSerialNumber) as IRepresentGraphically;
            if (targetArea == null) return 0;
            var targetAreaPoly = PolyseqForOutput(targetArea);

            if (targetAreaPoly == null) return 0;

            if (!(targetArea is IProjectEntity)) return 0;
            var modelSite = ((IProjectEntity) targetArea).GetSite() as IMemberManagement;

            if (modelSite == null) return 0;

            ThreeDPolyData polyData = new ThreeDPolyData();
            if (targetArea is ViewableEntity e)
            {
                polyData.m_Layer = e.Layer;
                polyData.m_Color = e.Color;
            }
            else
            {
                if (targetArea is Linestring line)
                {
                    polyData.m_Layer = line.Layer;
                    polyData.m_Color = line.Color;
                }
                else
                {
                    polyData.m_Layer = (uint) CommonLayer.DeadReckoning;
                    polyData.m_Color = ByLayer.Color;
                }
            }

            polyData.m_Visible = true;
            // Every node triggers a full vertex scan, so the cost grows with node count times
            // vertex count.
            foreach (var vertex in targetAreaPoly.Point3Ds())
            {
                var p = GetNearestPoint(vertex, basis);
                if (p.IsUndefined) continue;
                var point = vertex;
                point.Z = p.Z;
                polyData.m_Vertices.Add(point);
            }

            polyData.m_LineStyle = (uint) StandardLinestyle.Angled;
            polyData.m_LineTypeScale = 1;
            polyData.m_Weight = -1;
            polyData.m_Name = string.Empty;
            polyData.m_Type = Cad3DPolylineType.ClosedPolyline;

            if (!(polyData.CreateEntity(modelSite) is Poly3D poly)) return 0;
            return poly.SerialNumber;
        }

        /// <summary>
        /// Thinning-out path. It builds a grid over the extent of basis and fills each cell with
        /// its design point and inspection points. Each cell is then reduced to one point by the
        /// inspection value type. One point is returned per valid cell; cells that fail the
        /// reduction contribute nothing. It overwrites _gridManagers and the grid extent fields.
        /// Returns null when the extent cannot be computed or on cancellation.
        /// </summary>
        private Point3D[] MovingGridSurface(Model3D basis, ISnapIn top)
        {
            List<Point3D> result = new List<Point3D>();
            if (!FinishedReportCalculator.GetSurfaceEdge(_progressBar, basis, _gridSize, ref _gridEndX, ref _gridStartY,
                ref _gridStartX, ref _gridEndY)) return null;
            CreatingGridManager defaultManager = new CreatingGridManager();
            _gridManagers =
                FinishedReportCalculator.CreateGrids(_gridSize, _gridEndX, _gridStartY, _gridStartX, _gridEndY,
                    defaultManager,
                    _progressBar) as CreatingGridManager[][];

            // Design points come from _initialSurface here, not from the basis argument.
            SetGridPoint(_initialSurface, top);
            if (_progressBar.Cancelled) return null;

            foreach (var gridColumns in _gridManagers)
                foreach (var gridManager in gridColumns)
                {
                    if (!gridManager.ValidGrid) continue;
                    gridManager.InitialSurface = _initialSurface;
                    if (!gridManager.SetInspectionData(_inspectionValueType)) continue;
                    result.Add(gridManager.GridData.PointData);
                }

            return result.ToArray();
        }

        /// <summary>
        /// Sets design points first, so each cell the design model covers gets a DesignPoint, then
        /// adds inspection data from the target. A Model3D target is sampled at cell centres when
        /// the inspection value equals 10; otherwise its vertices are distributed. A point cloud is
        /// distributed point by point. Any other target adds no inspection points, so no cell
        /// becomes valid.
        /// </summary>
        private void SetGridPoint(Model3D design, ISnapIn target)
        {
            if (design != null)
            {
                SetGridPointFromModel(design, true);
            }

            if (_progressBar.Cancelled) return;
            if (target is Model3D)
            {
                if ((int) _inspectionValueType == 10)
                    SetGridPointFromModel((Model3D) target, false);
                else
                    SetGridPointFromModelVertices((Model3D) target);
            }
            else if (target is IPointCloudRegion)
                SetGridPointFromPointCloud((IPointCloudRegion) target);
        }

        /// <summary>
        /// Visits every cell and picks the model at the cell centre when that centre lies inside
        /// the model's boundary. The hit becomes the design point or is appended as an inspection
        /// point, so each call adds at most one point per cell. On cancellation it returns early
        /// and later cells stay unfilled.
        /// </summary>
        private void SetGridPointFromModel(Model3D model, bool design)
        {
            if (design)
            {
                _progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_SetDesignPointToGrid;
            }
            else
            {
                _progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_SetInspectionPointToGrid;
            }

            _progressBar.SetProgress(0);
            var gridManagers = _gridManagers;
            // Progress is refreshed and cancellation checked only when the counter reaches next,
            // which then advances by partOfProgress. The total assumes every column has the length
            // of the first.
            FinishedReportCalculator.SetProgressCount(_gridManagers.Length * _gridManagers[0].Length, out int comp,
                out int partOfProgress, out int next);
            var targetArea = FinishedReportCalculator.GetSurfaceBounsary(model);
            int i = 0;
            foreach (var gridColumns in gridManagers)
            {
                foreach (var gridManager in gridColumns)
                {
                    ++i;
                    if (i >= next)
                    {
                        next += partOfProgress;
                        if (_progressBar.Cancelled) return;
                        _progress(i, comp);
                    }

                    if (!FinishedReportCalculator.CheckPointInPolyseg(targetArea, gridManager.GridData.CenterPoint))
                        continue;
                    if (!model.PickSurface(gridManager.GridData.CenterPoint, out var point)) continue;
                    if (design)
                        gridManager.DesignPoint = point;
                    else
                        gridManager.AddInspectionPoint(point);
                }
            }
        }

        /// <summary>
        /// Shows the integer percentage of a over b, truncated; for example, 37 of 120 shows 30. A
        /// zero total shows 0 instead of dividing by zero.
        /// </summary>
        private void _progress(int a, int b)
        {
            int per = 0;
            if (b != 0)
            {
                per = (int) ((double) a / b * 100);
            }

            _progressBar.SetProgress(per);
        }

        /// <summary>
        /// Adds each model vertex as an inspection point to the cells GetCreatingGridManagers
        /// returns. A vertex is used only if it lies inside some registered target area and outside
        /// that area's exclusions. With no target areas registered, every vertex is skipped.
        /// </summary>
        private void SetGridPointFromModelVertices(Model3D model)
        {
            var vertexCount = model.NumberOfVertices;
            _progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_SetInspectionPointToGrid;
            _progressBar.SetProgress(0);
            FinishedReportCalculator.SetProgressCount(vertexCount, out int comp, out int partOfProgress,
                out int next);
            int i = 0;
            for (var index = 0; index < vertexCount; index++)
            {
                ++i;
                if (i >= next)
                {
                    next += partOfProgress;
                    if (_progressBar.Cancelled) return;
                    _progress(i, comp);
                }

                var p = model.GetVertexPoint(index);
                if (!_targetAreaList.Any(x => FinishedReportCalculator.CheckPointInPolyseg(x.Item1, p) &&
                                              !x.Item2.Any(y => FinishedReportCalculator.CheckPointInPolyseg(y, p))))
                    continue;
                var managers = GetCreatingGridManagers(p);
                if (managers == null) continue;
                foreach (var manager in managers)
                    manager.AddInspectionPoint(p);
            }
        }

        /// <summary>
        /// Sends every cloud point through the same area filter and cell distribution as the model
        /// vertices. The percentage is recomputed per point but pushed to the progress bar only
        /// when it rises. After cancellation, each further callback returns at once without adding
        /// anything.
        /// </summary>
        private void SetGridPointFromPointCloud(IPointCloudRegion cloud)
        {
            _progressBar.Description = StrongTypedStringTable.FinishedReportCalculator_GettingPoint;
            _progressBar.SetProgress(0);

            long pointCount = cloud.Integration.PointCount;
            int i = 0;
            int currentPercentage = 0;
            cloud.Integration.GetPointInfos(a =>
            {
                i++;
                var per = (int) ((double) i / pointCount * 100);
                if (_progressBar.Cancelled) return;
                if (per > currentPercentage)
                {
                    _progressBar.SetProgress(per);
                    currentPercentage = per;
                }

                var p = new Point(a.Coordinates.X, a.Coordinates.Y, a.Coordinates.Z);
                if (!_targetAreaList.Any(x => FinishedReportCalculator.CheckPointInPolyseg(x.Item1, p.Position) &&
                                              !x.Item2.Any(y => FinishedReportCalculator.CheckPointInPolyseg(y, p.Position))))
                    return;
                var managers = GetCreatingGridManagers(p.Position);
                if (managers == null) return;
                foreach (var manager in managers)
                    manager.AddInspectionPoint(p);
            });
            if (_progressBar.Cancelled) return;
            // A fixed progress value is set once distribution finishes.
            _progressBar.SetProgress(34);
        }

        /// <summary>
        /// Returns the cells that should receive point p, or null when p lies outside the grid
        /// extent. Column x counts from _gridStartX and row y counts down from _gridEndY. For
        /// example, start X 100, end Y 50, cell size 2 and p at (105.3, 45.0) give x = 2 and y = 2.
        /// </summary>
        private List<CreatingGridManager> GetCreatingGridManagers(Point3D p)
        {
            if (p.X < _gridStartX) return null;
            if (p.X >= _gridEndX) return null;
            if (p.Y > _gridEndY) return null;
            if (p.Y <= _gridStartY) return null;
            var result = new List<CreatingGridManager>();
            var x = (int) System.Math.Truncate((p.X - _gridStartX) / _gridSize);
            var y = (int) System.Math.Truncate((_gridEndY - p.Y) / _gridSize);
            var includingManager = _gridManagers[x][y];
            result.Add(includingManager);
            // Measured value types use only the containing cell, and no area check is made on it.
            if (Enumerable.Contains(FinishedSurfaceReport.MeasuredInspectionValueType, _inspectionValueType)) return result;
            // This is the first registered area that contains p. Every caller has already checked
            // p against the same areas, so a match exists here.
            var polys = _targetAreaList.FirstOrDefault(a =>
                FinishedReportCalculator.CheckPointInPolyseg(a.Item1, p) &&
                !a.Item2.Any(b => FinishedReportCalculator.CheckPointInPolyseg(b, p)));
            // Grid value types also use only the containing cell, but drop it entirely when its
            // centre lies outside that area or inside one of its exclusions.
            if (Enumerable.Contains(FinishedSurfaceReport.GridInspectionValueType, _inspectionValueType))
            {
                if (FinishedReportCalculator.CheckPointInPolyseg(polys.Item1, includingManager.GridData.CenterPoint)
                    &&
                    !polys.Item2.Any(a => FinishedReportCalculator.CheckPointInPolyseg(a, includingManager.GridData.CenterPoint))
                )
                {
                    return result;
                }

                return null;
            }
            // Other types also feed neighbours. A point on or left of the centre goes to the left
            // column, and on or right to the right column. On or above the centre goes to the row
            // above (y - 1), and on or below to the row below. Matching diagonals are added too,
            // each only where that neighbour exists. A point off-centre in both axes thus reaches
            // four cells; one at the exact centre reaches up to nine.
            var isGreaterX = x > 0 && p.X <= includingManager.GridData.CenterPoint.X;
            var isLessX = x < _gridManagers.Length - 1 && p.X >= includingManager.GridData.CenterPoint.X;
            var isGreaterY = y > 0 && p.Y >= includingManager.GridData.CenterPoint.Y;
            var isLessY = y < _gridManagers[0].Length - 1 && p.Y <= includingManager.GridData.CenterPoint.Y;
            if (isGreaterX) result.Add(_gridManagers[x - 1][y]);
            if (isGreaterX && isGreaterY) result.Add(_gridManagers[x - 1][y - 1]);
            if (isGreaterX && isLessY) result.Add(_gridManagers[x - 1][y + 1]);
            if (isGreaterY) result.Add(_gridManagers[x][y - 1]);
            if (isGreaterY && isLessX) result.Add(_gridManagers[x + 1][y - 1]);
            if (isLessX) result.Add(_gridManagers[x + 1][y]);
            if (isLessX && isLessY) result.Add(_gridManagers[x + 1][y + 1]);
            if (isLessY) result.Add(_gridManagers[x][y + 1]);
            // Each candidate, the containing cell included, is kept only when its centre lies
            // inside the same area as p and outside its exclusions. The result can be empty but is
            // not null.
            var gridManagerList = new List<CreatingGridManager>();
            foreach (var gridManager in result)
            {
                if (
                    !FinishedReportCalculator.CheckPointInPolyseg(polys.Item1,
                        gridManager.GridData.CenterPoint)
                    || polys.Item2.Any(a =>
                        FinishedReportCalculator.CheckPointInPolyseg(a, gridManager.GridData.CenterPoint))) continue;
                gridManagerList.Add(gridManager);
            }

            return gridManagerList;
        }

        /// <summary>
        /// Reduces each valid cell to one point and error using the inspection value type. It keeps
        /// the cells whose chosen point lies inside some registered area and outside its
        /// exclusions. Both _resultGridDatas and _originalDataOfCalculations are replaced, so rows
        /// from an earlier MakeGridSurface are discarded. On cancellation, the lists hold only the
        /// cells processed so far.
        /// </summary>
        private void ComputingGridError()
        {
            _progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_ComputingGridError;
            _resultGridDatas = new List<GridData>();
            _originalDataOfCalculations = new List<OriginalDataOfCalculation>();
            _progressBar.SetProgress(0);
            var gridManagers = _gridManagers;
            FinishedReportCalculator.SetProgressCount(_gridManagers.Length * _gridManagers[0].Length, out int comp,
                out int partOfProgress, out int next);
            int i = 0;

            foreach (var gridColumns in gridManagers)
            {
                foreach (var gridManager in gridColumns)
                {
                    ++i;
                    if (i >= next)
                    {
                        next += partOfProgress;
                        if (_progressBar.Cancelled) return;
                        _progress(i, comp);
                    }

                    if (!gridManager.ValidGrid) continue;
                    // SetInspectionData picks against the initial surface, so the surface is
                    // assigned before the call.
                    gridManager.InitialSurface = _initialSurface;
                    if (!gridManager.SetInspectionData(_inspectionValueType)) continue;
                    if (!_targetAreaList.Any(x => FinishedReportCalculator.CheckPointInPolyseg(x.Item1, gridManager.GridData.PointData) &&
                                                  !x.Item2.Any(y =>
                                                      FinishedReportCalculator.CheckPointInPolyseg(y,
                                                          gridManager.GridData.PointData)))) continue;
                    _resultGridDatas.Add(gridManager.GridData);
                    _originalDataOfCalculations.Add(new OriginalDataOfCalculation(gridManager));
                }
            }
        }

        #endregion

        #region Func For Create Boundary

        /// <summary>
        /// Builds an isopach model for one boundary and records its summary. Area is the boundary
        /// area minus each exclusion's area, floored at 0. For example, 1000 minus 150 and 200
        /// gives 650, while exclusions totalling more than the boundary give 0. The counters start
        /// at 0 and UpdateIsopachInformations fills them later. Returns false when the boundary
        /// cannot be resolved, is degenerate, or the model cannot be built.
        /// </summary>
        public bool CreateIsopach(uint targetAreaSerialNumber, uint[] exceptAreaSerialNumbers,
            StandardSetting standardSetting, FinishedSurfaceReport.ColorMappingSettings colorSetting)
        {
            var targetArea =
                _project.Concordance.Lookup(targetAreaSerialNumber) as IRepresentGraphically;
            if (targetArea == null) return false;
            var targetAreaPoly = PolyseqForOutput(targetArea);

            if (targetAreaPoly == null || targetAreaPoly.NumberOfNodes <= 2) return false;
            var exceptArea = new List<PolySeg>();
            foreach (var exceptAreaSerialNumber in exceptAreaSerialNumbers)
            {
                var area = _project.Concordance.Lookup(exceptAreaSerialNumber) as IRepresentGraphically;
                if (area == null) continue;
                var poly = PolyseqForOutput(area);
                if (poly != null && poly.NumberOfNodes > 2) exceptArea.Add(poly);
            }

            // Exclusion areas are subtracted as they are, with no check for overlap with each
            // other or with the boundary.
            targetAreaPoly.Area(out var area1, out var centroid, out var side);
            foreach (var poly in exceptArea)
            {
                poly.Area(out double area2, out Point3D c, out Side s);
                area1 -= area2;
            }

            if (area1 < 0.0) area1 = 0.0;
            var gridSurfaceName = string.Empty;
            if (targetArea is IName) gridSurfaceName = ((IName) targetArea).Name;
            if (string.IsNullOrEmpty(gridSurfaceName)) gridSurfaceName = StrongTypedStringTable.FinishedSurfaceReport_DefaultIsopachName;
            var result = MakeGridSurface(_initialSurface, _finalData, targetAreaPoly, exceptArea.ToArray(),
                gridSurfaceName, colorSetting, standardSetting);
            if (result == null) return false;
            var isopach = new IsopachInformation();
            isopach.SettingName = standardSetting.Name;
            isopach.BoundarySerialNumber = targetAreaSerialNumber;
            isopach.SerialNumber = result.SerialNumber;
            isopach.Name = result.Name;
            // The model's internal gem is kept so the statistics can read vertex heights, which
            // already hold the differences.
            isopach.PointGem = result.GetInternalModel as Gem;
            isopach.Area = area1;
            isopach.TotalZ = 0;
            isopach.HighestZ = 0;
            isopach.LowestZ = 0;
            isopach.NumberOfVertices = result.NumberOfVertices;
            isopach.RejectedDataCount = 0;
            isopach.NumberIn80percentage = 0;
            isopach.NumberIn50percentage = 0;
            // On a fresh record this field is 0, so GetFeatures runs here and drapes the boundary
            // onto the new model.
            if (isopach.NewBoundarySerialNumber == 0u)
                isopach.NewBoundarySerialNumber = GetFeatures(targetAreaSerialNumber, result);
            // When a draped boundary exists, draped copies of the exclusions are made too. All of
            // them become influences and model boundaries of the new surface, skipping serial
            // numbers already listed. The surface is then constructed again.
            if (isopach.NewBoundarySerialNumber != 0u)
            {
                var features = TransientSelection.NewSelection(_project);
                features.Add(isopach.NewBoundarySerialNumber);
                var serialNumbersList = new List<uint>();
                serialNumbersList.Add(isopach.NewBoundarySerialNumber);
                foreach (var exceptAreaSerialNumber in exceptAreaSerialNumbers)
                {
                    var feature = GetFeatures(exceptAreaSerialNumber, result);
                    if (feature != 0)
                    {
                        features.Add(feature);
                        serialNumbersList.Add(feature);
                    }
                }

                result.AddInfluences(features);
                var boundaries = ModelBoundaries.GetModelBoundaries(_project, result.SerialNumber, true);
                foreach (var serialNumber in serialNumbersList)
                {
                    if (boundaries.Contains(serialNumber)) continue;
                    boundaries.Add(serialNumber);
                }

                result.ConstructSurface();
            }

            _isopachInformations.Add(isopach);
            return true;
        }

        /// <summary>
        /// Records isopach statistics for one boundary without adding a model to the project; the
        /// differences live in a standalone gem. Exclusions only reduce Area here and do not filter
        /// the gem's vertices. No SerialNumber, Name or draped boundary is set.
        /// </summary>
        public bool CreateIsopachInformations(uint targetAreaSerialNumber, uint[] exceptAreaSerialNumbers,
            StandardSetting standardSetting)
        {
            var targetArea =
                _project.Concordance.Lookup(targetAreaSerialNumber) as IRepresentGraphically;
            if (targetArea == null) return false;
            var targetAreaPoly = PolyseqForOutput(targetArea);

            if (targetAreaPoly == null || targetAreaPoly.NumberOfNodes <= 2) return false;
            var exceptArea = new List<PolySeg>();
            foreach (var exceptAreaSerialNumber in exceptAreaSerialNumbers)
            {
                var area = _project.Concordance.Lookup(exceptAreaSerialNumber) as IRepresentGraphically;
                if (area == null) continue;
                var poly = PolyseqForOutput(area);
                if (poly != null && poly.NumberOfNodes > 2) exceptArea.Add(poly);
            }

            targetAreaPoly.Area(out var area1, out var centroid, out var side);
            foreach (var poly in exceptArea)
            {
                poly.Area(out double area2, out Point3D c, out Side s);
                area1 -= area2;
            }

            if (area1 < 0.0) area1 = 0.0;
            var gridSurfaceName = string.Empty;
            if (targetArea is IName) gridSurfaceName = ((IName) targetArea).Name;
            if (string.IsNullOrEmpty(gridSurfaceName)) gridSurfaceName = StrongTypedStringTable.FinishedSurfaceReport_DefaultIsopachName;
            var result = MakeGridGem(_initialSurface, _finalData, targetAreaPoly);
            if (result == null) return false;
            var isopach = new IsopachInformation();
            isopach.SettingName = standardSetting.Name;
            isopach.BoundarySerialNumber = targetAreaSerialNumber;
            isopach.PointGem = result;
            isopach.Area = area1;
            isopach.TotalZ = 0;
            isopach.HighestZ = 0;
            isopach.LowestZ = 0;
            isopach.NumberOfVertices = result.NumberOfVertices;
            isopach.RejectedDataCount = 0;
            isopach.NumberIn80percentage = 0;
            isopach.NumberIn50percentage = 0;
            _isopachInformations.Add(isopach);
            return true;
        }

        /// <summary>
        /// Counts the vertices, across all isopachs of a setting, whose difference lies outside the
        /// limits after scaling by 0.001. For example, limits -50 and 30 become -0.05 and 0.03, so
        /// -0.06 counts and 0.02 does not. A NaN limit is not checked; with both limits NaN the
        /// count is 0.
        /// </summary>
        private int ComputingThresholds(StandardSetting settingBase, IsopachInformation[] isopachList)
        {
            var tolerance = settingBase.MinimumTolerance;
            var errorToler = settingBase.MaximumTolerance;
            int rejectCount = 0;
            if (!double.IsNaN(tolerance))
            {
                tolerance *= 0.001;
            }
            if (!double.IsNaN(errorToler))
            {
                errorToler *= 0.001;
            }
            if (!double.IsNaN(tolerance) || !double.IsNaN(errorToler))
                rejectCount = isopachList.Sum((a) => ComputingThresholds(a, tolerance, errorToler));
            return rejectCount;
        }

        /// <summary>
        /// A vertex counts once even if it breaks a limit. A NaN Z fails both comparisons and never
        /// counts.
        /// </summary>
        private int ComputingThresholds(IsopachInformation isopach, double minimumTolerance, double maximumTolerance)
        {
            int rejectCount = 0;
            for (int i = 0; i < isopach.NumberOfVertices; i++)
            {
                double value = isopach.PointGem.GetVertexPoint(i).Z;
                if (!double.IsNaN(minimumTolerance) && value < minimumTolerance
                    || !double.IsNaN(maximumTolerance) && maximumTolerance < value)
                {
                    rejectCount++;
                }
            }
            return rejectCount;
        }

        /// <summary>
        /// Fills one isopach's statistics. Values outside the limits increment RejectedDataCount
        /// and are left out of the totals unless record is true. NumberOfVertices is overwritten
        /// with the in-range count. TotalZ is the sum of the included values. HighestZ and LowestZ
        /// keep their previous values when nothing is included.
        /// </summary>
        private void ComputingThresholdsAndAverageError(StandardSetting settingBase, IsopachInformation isopach,
            bool record)
        {
            var dataCount = isopach.NumberOfVertices;
            var tolerance = settingBase.MinimumTolerance;
            var errorToler = settingBase.MaximumTolerance;
            tolerance *= 0.001;
            if (!double.IsNaN(errorToler))
            {
                errorToler *= 0.001;
            }
            int normalCount = 0;
            double error = 0;
            double highestError = double.NaN;
            double lowestError = double.NaN;

            for (int i = 0; i < dataCount; i++)
            {
                var value = isopach.PointGem.GetVertexPoint(i).Z;
                if (double.IsNaN(value))
                    continue;
                if (!double.IsNaN(tolerance) &&
                    value < tolerance
                    || !double.IsNaN(errorToler) &&
                    errorToler < value
                )
                {
                    // A rejected value is always counted; record decides whether it also feeds the
                    // sums and band counts below.
                    ++isopach.RejectedDataCount;
                    if (!record)
                        continue;
                }
                else
                {
                    ++normalCount;
                }

                error += value;
                if (double.IsNaN(highestError) || value > highestError)
                {
                    highestError = value;
                }

                if (double.IsNaN(lowestError) || value < lowestError)
                {
                    lowestError = value;
                }

                // Band counts compare the size of the difference with the limit on its own side:
                // positive values against the maximum, zero or negative values against the
                // absolute minimum.
                var toler = 1.0;
                if (value > 0.0)
                {
                    toler = errorToler;
                }
                else
                {
                    toler = double.IsNaN(tolerance)
                        ? double.NaN
                        : System.Math.Abs(tolerance);
                }

                // A 0.001 offset is subtracted first. For example, 0.02 against a maximum of 0.03
                // gives 0.019 / 0.03 ≈ 0.63, which counts in the 80 % band but not the 50 % band.
                // With no limit on that side, the value counts in both bands.
                value = System.Math.Abs(value) - 0.001;
                if (!double.IsNaN(toler))
                {
                    if (value / toler < 0.8)
                    {
                        ++isopach.NumberIn80percentage;
                    }

                    if (value / toler < 0.5)
                    {
                        ++isopach.NumberIn50percentage;
                    }
                }
                else
                {
                    ++isopach.NumberIn80percentage;
                    ++isopach.NumberIn50percentage;
                }
            }

            isopach.NumberOfVertices = normalCount;
            isopach.TotalZ = error;
            if (!double.IsNaN(highestError))
            {
                isopach.HighestZ = highestError;
            }

            if (!double.IsNaN(lowestError))
            {
                isopach.LowestZ = lowestError;
            }
        }


        /// <summary>
        /// Groups isopachs by setting name and skips groups whose setting is not in the list. The
        /// allowed reject count comes from the setting and the group's total vertex count. When the
        /// out-of-limit count exceeds that allowance, rejected values are included in each
        /// isopach's totals; otherwise they are excluded. The counters are incremented, not reset,
        /// and NumberOfVertices is replaced, so this should run once after all isopachs exist.
        /// </summary>
        public void UpdateIsopachInformations(List<StandardSetting> settingsBase)
        {
            int index;
            StandardSetting setting;
            IsopachInformation[] isopachInformations;
            int rejectCount;
            bool isRejectRecord;

            foreach (var info in _isopachInformations.GroupBy((x) => x.SettingName,(x)=> x))
            {
                index = settingsBase.FindIndex((a) => a.Name==info.Key);
                if (index < 0)
                    continue;


                isopachInformations = info.ToArray();
                setting = settingsBase[index];
                var dataCount = isopachInformations.Sum((a) => a.NumberOfVertices);
                rejectCount = setting.ComputeRejectableCount(dataCount);
                isRejectRecord = ComputingThresholds(setting, isopachInformations) > rejectCount;
                for (int i = 0; i < isopachInformations.Length; i++)
                {
                    ComputingThresholdsAndAverageError(setting, isopachInformations[i], isRejectRecord);
                }
            }
            
        }

        /// <summary>
        /// Returns a new array, but the records in it are the same objects, so later updates show
        /// through.
        /// </summary>
        public IsopachInformation[] GetIsopachInformations()
        {
            return _isopachInformations.ToArray();
        }

        /// <summary>
        /// Grid counterpart of UpdateIsopachInformations. It groups by setting name and sizes the
        /// reject allowance from the group's cell count. It then computes statistics and colours
        /// per cell and marks the matching per-point rows through SetError.
        /// </summary>
        public void UpdateGridInformations(List<StandardSetting> settingsBase)
        {
            int index;
            StandardSetting setting;
            GridInformation[] gridInformations;
            int rejectCount;
            bool isRejectRecord;

            foreach (var info in _gridInformations.GroupBy((x) => x.SettingName, (x) => x))
            {
                index = settingsBase.FindIndex((a) => a.Name == info.Key);
                if (index < 0)
                    continue;


                gridInformations = info.ToArray();
                setting = settingsBase[index];
                var dataCount = gridInformations.Sum((a) => a.GridData.Count);
                rejectCount = setting.ComputeRejectableCount(dataCount);
                isRejectRecord = ComputingThresholds(setting, gridInformations) > rejectCount;
                for (int i = 0; i < gridInformations.Length; i++)
                {
                    ComputingThresholdsAndAverageError(setting, gridInformations[i], isRejectRecord);
                    SetError(setting, gridInformations[i]);
                }
            }
        }

        public GridInformation[] GetGridInformations()
        {
            return _gridInformations.ToArray();
        }

        /// <summary>
        /// Runs the grid pipeline in order: extent of the initial surface, cell creation, design
        /// and inspection points, then per-cell reduction into _resultGridDatas. SetTargetArea must
        /// be called first, because distribution and reduction keep only points inside registered
        /// areas. Returns false on failure or cancellation at any stage; partial results stay in
        /// the fields.
        /// </summary>
        public bool CreateGridData()
        {
            if (!FinishedReportCalculator.GetSurfaceEdge(_progressBar, _initialSurface, _gridSize, ref _gridEndX,
                ref _gridStartY, ref _gridStartX, ref _gridEndY)) return false;
            if (_progressBar.Cancelled) return false;
            CreatingGridManager defaultManager = new CreatingGridManager();
            _gridManagers =
                FinishedReportCalculator.CreateGrids(_gridSize, _gridEndX, _gridStartY, _gridStartX, _gridEndY,
                    defaultManager,
                    _progressBar) as CreatingGridManager[][];
            if (_progressBar.Cancelled) return false;
            SetGridPoint(_initialSurface, _finalData);
            if (_progressBar.Cancelled) return false;
            ComputingGridError();
            if (_progressBar.Cancelled) return false;
            return true;
        }

        /// <summary>
        /// Claims, for one boundary, every remaining result cell whose value is defined and whose
        /// chosen point lies inside the boundary and outside its exclusions. Claimed cells are
        /// removed from _resultGridDatas, so earlier boundaries win overlapping cells.
        /// CreateGridData must have run first. Area is cell count times cell size squared; for
        /// example, 120 cells of size 2 give 480. Returns false when no cell is claimed.
        /// </summary>
        public bool CreateGridInformation(uint targetAreaSerialNumber, uint[] exceptAreaSerialNumbers,
            StandardSetting standardSetting)
        {
            var targetArea =
                _project.Concordance.Lookup(targetAreaSerialNumber) as IRepresentGraphically;
            if (targetArea == null) return false;
            var targetAreaPoly = PolyseqForOutput(targetArea);

            if (targetAreaPoly == null || targetAreaPoly.NumberOfNodes <= 2) return false;
            var exceptArea = new List<PolySeg>();
            foreach (var exceptAreaSerialNumber in exceptAreaSerialNumbers)
            {
                var area = _project.Concordance.Lookup(exceptAreaSerialNumber) as IRepresentGraphically;
                if (area == null) continue;
                var poly = PolyseqForOutput(area);
                if (poly != null && poly.NumberOfNodes > 2) exceptArea.Add(poly);
            }

            var targetAreas = new List<PolySeg>();
            targetAreas.Add(targetAreaPoly);
            var gridDatas = GetGridDataInBoundary(_resultGridDatas, targetAreas, exceptArea);
            if (gridDatas == null || gridDatas.Count == 0) return false;
            var gridInformation = new GridInformation();
            gridInformation.SettingName = standardSetting.Name;
            gridInformation.BoundarySerialNumber = targetAreaSerialNumber;
            gridInformation.NewBoundarySerialNumber = 0;
            gridInformation.GridData = gridDatas;
            gridInformation.Area = gridDatas.Count * (_gridSize * _gridSize);
            gridInformation.TotalZ = 0;
            gridInformation.HighestZ = 0;
            gridInformation.LowestZ = 0;
            gridInformation.RejectedDataCount = 0;
            gridInformation.NumberIn80percentage = 0;
            gridInformation.NumberIn50percentage = 0;
            _gridInformations.Add(gridInformation);
            return true;
        }

        /// <summary>
        /// Selects cells with a value whose chosen point lies in any target polygon and in no
        /// exclusion. It then removes them from gridDatas: that list object is cleared and
        /// refilled, so the caller's list loses the selected cells.
        /// </summary>
        public List<GridData> GetGridDataInBoundary(List<GridData> gridDatas, List<PolySeg> targetAreas,
            List<PolySeg> exceptAreas)
        {
            var result = new List<GridData>();
            foreach (var gridData in gridDatas)
            {
                if (double.IsNaN(gridData.InspectionData)) continue;
                if (!targetAreas.Any((a) => FinishedReportCalculator.CheckPointInPolyseg(a, gridData.PointData)))
                    continue;
                if (exceptAreas.Any((a) => FinishedReportCalculator.CheckPointInPolyseg(a, gridData.PointData)))
                    continue;
                result.Add(gridData);
            }

            RemoveAssignedGridData(ref gridDatas, result);
            return result;
        }

        /// <summary>
        /// Keys each cell as XIndex + YIndex × dx, where dx spans the XIndex range of both lists,
        /// so different index pairs get different keys. For example, XIndex 0 to 9 gives dx = 10,
        /// and cell (3, 4) gets key 43. Cells whose key matches an assigned cell are dropped and
        /// the rest keep their order. The list is changed in place through Clear and Add.
        /// </summary>
        private void RemoveAssignedGridData(ref List<GridData> gridDatas, List<GridData> assignedGridDatas)
        {
            // Nothing is removed when either list is empty; the Min and Max calls below would also
            // throw on an empty sequence.
            if (!gridDatas.Any() || !assignedGridDatas.Any())
                return;
            var minIndex = System.Math.Min(gridDatas.Min((x) => x.XIndex), assignedGridDatas.Min((x) => x.XIndex));
            var maxIndex = System.Math.Max(gridDatas.Max((x) => x.XIndex), assignedGridDatas.Max((x) => x.XIndex));
            var dx = maxIndex - minIndex + 1;
            Func<int, int, int> val = (a, b) => a + b * dx;
            var dictionary = assignedGridDatas.Distinct().ToList().Select((data, index) => new {data, index})
                .ToDictionary((x) => val.Invoke(x.data.XIndex, x.data.YIndex), (x) => x.index);
            var allGridDatas = new List<GridData>(gridDatas);
            gridDatas.Clear();
            foreach (var gridData in allGridDatas)
            {
                if (dictionary.TryGetValue(val.Invoke(gridData.XIndex, gridData.YIndex), out _)) continue;
                gridDatas.Add(gridData);
            }
        }

        /// <summary>
        /// Counts cells below the scaled minimum plus cells above the scaled maximum. A NaN limit
        /// adds nothing, and NaN values fail both comparisons.
        /// </summary>
        private int ComputingThresholds(StandardSetting settingBase, GridInformation[] isopachList)
        {
            var tolerance = settingBase.MinimumTolerance;
            var errorToler = settingBase.MaximumTolerance;
            int rejectCount = 0;

            if (!double.IsNaN(tolerance))
            {
                tolerance *= 0.001;
                rejectCount += isopachList.Sum((a) => a.GridData.Count(x => x.InspectionData < tolerance));
            }
            if (!double.IsNaN(errorToler))
            {
                errorToler *= 0.001;
                rejectCount += isopachList.Sum((a) =>
                    a.GridData.Count(x => x.InspectionData > errorToler));
            }

            return rejectCount;
        }
        /// <summary>
        /// Computes the same statistics as the isopach version, but from each cell's
        /// InspectionData. Each cell is first coloured from the scaled limits and the heatmap
        /// setting, before its value is checked, so cells with NaN values are coloured too.
        /// </summary>
        private void ComputingThresholdsAndAverageError(StandardSetting settingBase, GridInformation isopach,
            bool record)
        {
            var tolerance = settingBase.MinimumTolerance;
            var errorToler = settingBase.MaximumTolerance;
            tolerance *= 0.001;
            if (!double.IsNaN(errorToler))
            {
                errorToler *= 0.001;
            }
            int normalCount = 0;
            double error = 0;
            double highestError = double.NaN;
            double lowestError = double.NaN;

            foreach (var gridData in isopach.GridData)
            {
                FinishedReportCalculator.SetGridColor(gridData, errorToler, tolerance, _heatmapColorSetting, 46);
                var value = gridData.InspectionData;
                if (double.IsNaN(value))
                    continue;
                if (!double.IsNaN(tolerance) &&
                    value < tolerance
                    || !double.IsNaN(errorToler) &&
                    errorToler < value
                )
                {
                    ++isopach.RejectedDataCount;
                    if (!record)
                        continue;
                }
                else
                {
                    ++normalCount;
                }

                error += value;
                if (double.IsNaN(highestError) || value > highestError)
                {
                    highestError = value;
                }

                if (double.IsNaN(lowestError) || value < lowestError)
                {
                    lowestError = value;
                }

                var toler = 1.0;
                if (value > 0.0)
                {
                    toler = errorToler;
                }
                else
                {
                    toler = double.IsNaN(tolerance)
                        ? double.NaN
                        : System.Math.Abs(tolerance);
                }

                value = System.Math.Abs(value) - 0.001;
                if (!double.IsNaN(toler))
                {
                    if (value / toler < 0.8)
                    {
                        ++isopach.NumberIn80percentage;
                    }

                    if (value / toler < 0.5)
                    {
                        ++isopach.NumberIn50percentage;
                    }
                }
                else
                {
                    ++isopach.NumberIn80percentage;
                    ++isopach.NumberIn50percentage;
                }
            }

            // NumberOfVertices becomes the in-range cell count here, not the number of claimed
            // cells.
            isopach.NumberOfVertices = normalCount;
            isopach.TotalZ = error;
            if (!double.IsNaN(highestError))
            {
                isopach.HighestZ = highestError;
            }

            if (!double.IsNaN(lowestError))
            {
                isopach.LowestZ = lowestError;
            }
        }

        /// <summary>
        /// Marks the per-point rows behind this boundary's cells. Each cell's chosen point is
        /// matched to rows by exact X and Y; the row gets the setting name, and Passed and
        /// ToleranceRatio are set from the scaled limits. Does nothing when there are no rows or no
        /// cells. A row whose error is NaN only receives the name.
        /// </summary>
        private void SetError(StandardSetting standardSetting, GridInformation info)
        {
            if (!_originalDataOfCalculations.Any() || info.GridData.Any()==false)
                return;
            var tolerance = standardSetting.MinimumTolerance;
            var errorToler = standardSetting.MaximumTolerance;
            tolerance *= 0.001;
            if (!double.IsNaN(errorToler))
            {
                errorToler *= 0.001;
            }

            // A lookup allows several rows at the same X and Y, which ToDictionary would reject.
            var dictionary = _originalDataOfCalculations.ToLookup((x) => Tuple.Create(x.X, x.Y));
            foreach (var gridData in info.GridData)
            {
                // Neighbouring cells may select the same point: each cell takes its own row, the first not yet set.
                var item = dictionary[Tuple.Create(gridData.PointData.X, gridData.PointData.Y)]
                    .FirstOrDefault((x) => string.IsNullOrEmpty(x.SettingName));
                if (item == null) continue;
                item.SettingName = standardSetting.Name;
                if (!double.IsNaN(item.Error))
                {
                    if (item.Error == 0.0)
                    {
                        item.Passed = true;
                        item.ToleranceRatio = 0.0;
                    }

                    else if (item.Error > 0.0)
                    {
                        // A positive error is judged against the maximum; for example, 0.02 with a
                        // maximum of 0.03 passes with a ratio of about 0.67. Without a maximum it
                        // passes, and the ratio uses the minimum with its sign reversed, when a
                        // non-zero minimum exists.
                        if (!double.IsNaN(errorToler))
                        {
                            item.Passed = item.Error < errorToler;
                            item.ToleranceRatio = item.Error / errorToler;
                        }
                        else
                        {
                            item.Passed = true;
                            if (!double.IsNaN(tolerance) && tolerance != 0.0)
                                item.ToleranceRatio = -item.Error / tolerance;
                        }
                    }
                    else if (item.Error < 0.0)
                    {
                        // A negative error is judged against the minimum; for example, -0.04 with
                        // a minimum of -0.05 passes with a ratio of 0.8.
                        if (!double.IsNaN(tolerance))
                        {
                            item.Passed = item.Error > tolerance;
                            item.ToleranceRatio = item.Error / tolerance;
                        }
                        else
                        {
                            item.Passed = true;
                            if (!double.IsNaN(errorToler) && errorToler != 0.0)
                                item.ToleranceRatio = -item.Error / errorToler;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Summary for one boundary under one setting. HighestZ and LowestZ start as NaN, but the
        /// Create methods set them to 0 before the statistics run.
        /// </summary>
        internal class IsopachInformation
        {
            public string SettingName = string.Empty;
            public uint BoundarySerialNumber;
            public uint NewBoundarySerialNumber;
            public uint SerialNumber;
            public string Name = string.Empty;
            public Gem PointGem;
            public double Area;
            public double TotalZ;
            public double HighestZ = double.NaN;
            public double LowestZ = double.NaN;
            public int NumberOfVertices;
            public int RejectedDataCount;
            public int NumberIn80percentage;
            public int NumberIn50percentage;
        }

        /// <summary>
        /// Adds the claimed cells; its statistics read their InspectionData instead of gem
        /// vertices.
        /// </summary>
        public class GridInformation : IsopachInformation
        {
            public List<GridData> GridData;

            public GridInformation()
            {
                GridData = new List<GridData>();
            }
        }

        /// <summary>
        /// One grid cell during computation. It collects a design point and any number of
        /// inspection points, and SetInspectionData reduces them to a single PointData and
        /// InspectionData on the base GridData. ValidGrid gates that reduction.
        /// </summary>
        public class CreatingGridManager : GridManager
        {
            private Point3D _designPoint = Point3D.Undefined;
            private Model3D _initialSurface;
            private List<Point> _inspectionPointList = new List<Point>();
            public override GridManager CreateManager()
            {
                return new CreatingGridManager();
            }

            /// <summary>
            /// Returns an array whose runtime type is CreatingGridManager[][], which the as-casts
            /// in CreateGridData and MovingGridSurface need; any other array type would cast to
            /// null.
            /// </summary>
            public override GridManager[][] CreateGridArray(int column, int row)
            {
                var result = new CreatingGridManager[column][];
                for (var i = 0; i < column; i++) result[i] = new CreatingGridManager[row];

                return result;
            }

            public CreatingGridManager()
            {
            }

            public CreatingGridManager(GridData gridData) : base(gridData)
            {
            }

            public Point3D DesignPoint
            {
                get { return _designPoint; }
                set { _designPoint = value; }
            }

            public Model3D InitialSurface
            {
                set { _initialSurface = value; }
            }

            /// <summary>
            /// True only when the design point is defined and at least one inspection point exists.
            /// </summary>
            public bool ValidGrid
            {
                get
                {
                    if (!(_designPoint.IsUndefined))
                        if (_inspectionPointList != null)
                            return _inspectionPointList.Count > 0;
                    return false;
                }
            }

            /// <summary>
            /// Cell centre in plan, with the mean inspection height as Z; Z is NaN when there are
            /// no points.
            /// </summary>
            public Point3D AveragePoint
            {
                get { return new Point3D(m_GridData.CenterPoint.X, m_GridData.CenterPoint.Y, ComputeAveragePoint()); }
            }

            /// <summary>
            /// Mean inspection height minus design height; NaN when the design point is undefined.
            /// </summary>
            public double AverageError
            {
                get
                {
                    if (!(_designPoint.IsUndefined))
                        return ComputeAveragePoint() - _designPoint.Z;
                    return double.NaN;
                }
            }

            /// <summary>
            /// Takes the inspection points at the greatest height. A single such point is measured
            /// against the initial surface directly below it and becomes the cell's point, with the
            /// hit as the design point. With ties, the tied point whose difference is largest in
            /// magnitude is chosen and the design point is picked again beneath it. Returns false
            /// when the needed picks miss.
            /// </summary>
            private bool ComputeMaximumError()
            {
                var maxHeight = _inspectionPointList.Max(x => x.Z);
                var maximumPoint = _inspectionPointList.Where((a) =>
                        a.Z == maxHeight)
                    .ToList();
                if (maximumPoint.Count == 0)
                    return false;
                if (maximumPoint.Count == 1)
                {
                    if (_initialSurface.PickSurface(maximumPoint.First().Position, out var threeDPoint))
                    {
                        m_GridData.PointData = maximumPoint.First().Position;
                        m_GridData.InspectionData = maximumPoint.First().Z - threeDPoint.Z;
                        _designPoint = threeDPoint;
                        return true;
                    }

                    return false;
                }

                Dictionary<Point, double> maximumPoints;
                List<double> errorList;
                if (!GetMaximumPointList(maximumPoint, out maximumPoints, out errorList))
                {
                    return false;
                }

                // Among equal magnitudes, the first matching pair in dictionary order wins.
                var maxError = maximumPoints.First((kv) =>
                    System.Math.Abs(kv.Value) == errorList.Max((e) => System.Math.Abs(e)));
                m_GridData.InspectionData = maxError.Value;
                m_GridData.PointData = maxError.Key.Position;
                SetDesignPoint(m_GridData.PointData);
                return true;
            }

            /// <summary>
            /// Mirror of ComputeMaximumError over the lowest inspection points; among ties it also
            /// takes the difference with the largest magnitude.
            /// </summary>
            private bool ComputeMinimumError()
            {
                var minHeight = _inspectionPointList.Min(x => x.Z);
                var minimumPoint = _inspectionPointList.Where((a) =>
                        a.Z == minHeight)
                    .ToList();
                if (minimumPoint.Count == 0)
                    return false;
                if (minimumPoint.Count == 1)
                {
                    if (_initialSurface.PickSurface(minimumPoint.First().Position, out var threeDPoint))
                    {
                        m_GridData.PointData = minimumPoint.First().Position;
                        m_GridData.InspectionData = minimumPoint.First().Z - threeDPoint.Z;
                        _designPoint = threeDPoint;
                        return true;
                    }

                    return false;
                }

                Dictionary<Point, double> minimumPoints;
                List<double> errorList;
                if (!GetMaximumPointList(minimumPoint, out minimumPoints, out errorList))
                {
                    return false;
                }

                var maxError = minimumPoints.First((kv) =>
                    System.Math.Abs(kv.Value) == errorList.Max((e) => System.Math.Abs(e)));
                m_GridData.InspectionData = maxError.Value;
                m_GridData.PointData = maxError.Key.Position;
                SetDesignPoint(m_GridData.PointData);
                return true;
            }

            /// <summary>
            /// Takes the median of the differences of points over the initial surface; a single
            /// qualifying point is used directly. For n values the index is floor(n / 2); with even
            /// n, the lower middle is taken instead when its magnitude is larger. For example,
            /// -0.04, -0.02, 0.01, 0.03 gives index 2 (0.01), then moves to -0.02. The cell's point
            /// is the first point with exactly that difference.
            /// </summary>
            private bool ComputeMedianError()
            {
                if (!GetMaximumPointList(_inspectionPointList, out var maximumPoints,
                    out var errorList))
                {
                    return false;
                }

                if (maximumPoints.Count == 1)
                {
                    m_GridData.PointData = maximumPoints.First().Key.Position;
                    m_GridData.InspectionData = maximumPoints.First().Value;
                    SetDesignPoint(m_GridData.PointData);
                    return true;
                }

                errorList.Sort();

                var index = (int) System.Math.Floor(errorList.Count() / 2.0);
                if (errorList.Count() % 2 == 0
                    && index > 0
                    && System.Math.Abs(errorList[index - 1]) >
                    System.Math.Abs(errorList[index])
                )
                {
                    index--;
                }


                if (maximumPoints.Any((a) =>
                    a.Value == errorList[index]
                ))
                {
                    m_GridData.InspectionData = errorList[index];
                    m_GridData.PointData = maximumPoints.First((a) =>
                            a.Value == errorList[index])
                        .Key
                        .Position;
                    SetDesignPoint(m_GridData.PointData);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Rounds differences to three decimals and counts each rounded value. Among the most
            /// frequent, it takes the one with the largest magnitude. Within that group, the
            /// highest difference is used when the mode is non-negative, else the lowest. For
            /// example, 0.0121, 0.0118 and 0.0204 give 0.012 twice, so 0.0121 is chosen.
            /// </summary>
            private bool ComputeModeError()
            {
                if (!GetMaximumPointList(_inspectionPointList, out var maximumPoints,
                    out var errorList))
                {
                    return false;
                }

                if (maximumPoints.Count == 1)
                {
                    m_GridData.PointData = maximumPoints.First().Key.Position;
                    m_GridData.InspectionData = maximumPoints.First().Value;
                    SetDesignPoint(m_GridData.PointData);
                    return true;
                }

                var errorCounts = new Dictionary<double, int>();
                foreach (var errorValue in errorList)
                {
                    var key = System.Math.Round(errorValue, 3);
                    if (errorCounts.Keys.Contains(key))
                        errorCounts[key]++;
                    else
                        errorCounts.Add(key, 1);
                }

                var maxCount = errorCounts.Max((a) => a.Value);
                var mode = 0.0;
                foreach (var errorCount in errorCounts)
                {
                    // A candidate must exceed the magnitude of the current mode, which starts at
                    // 0.0. A most-frequent key of exactly 0 therefore leaves mode at 0, and of two
                    // keys with equal magnitude the first one found stays.
                    if (errorCount.Value == maxCount && System.Math.Abs(errorCount.Key) > System.Math.Abs(mode))
                        mode = errorCount.Key;
                }

                var maximumGroup = errorList.Where((a) => System.Math.Round(a, 3) == mode);

                var maximum2 = mode >= 0.0 ? maximumGroup.Max() : maximumGroup.Min();

                var pp = maximumPoints.First((kv) => kv.Value == maximum2);


                m_GridData.InspectionData = pp.Value;
                m_GridData.PointData = pp.Key.Position;
                this.SetDesignPoint(this.GridData.PointData);
                return true;
            }

            /// <summary>
            /// Leaves the existing design point unchanged when the pick misses.
            /// </summary>
            private void SetDesignPoint(Point3D p)
            {
                if (!_initialSurface.PickSurface(p, out var hitPoint)) return;
                _designPoint = hitPoint;
            }

            /// <summary>
            /// Places the cell's point at its centre with the mean height. Returns false when the
            /// design point is undefined, because the error is then NaN.
            /// </summary>
            private bool SetAveragePoint()
            {
                this.m_GridData.PointData = this.AveragePoint;
                m_GridData.InspectionData = AverageError;
                return !(double.IsNaN(m_GridData.InspectionData));
            }

            /// <summary>
            /// Stores the value from FinishedReportCalculator.GetModeError as the cell's difference
            /// and places the point at the centre, that far from the design height. Returns true in
            /// every case.
            /// </summary>
            private bool SetModeError()
            {
                var mode = FinishedReportCalculator.GetModeError(_inspectionPointList, _initialSurface);
                {
                    m_GridData.PointData =
                        new Point3D(m_GridData.CenterPoint.X, m_GridData.CenterPoint.Y, _designPoint.Z + mode);
                    m_GridData.InspectionData = mode;
                    return true;
                }
            }

            /// <summary>
            /// Stores the value from FinishedReportCalculator.GetAverageError as the cell's
            /// difference and places the point at the centre, that far from the design height.
            /// Returns true in every case.
            /// </summary>
            private bool SetAverageError()
            {
                var average = FinishedReportCalculator.GetAverageError(_inspectionPointList, _initialSurface);
                {
                    m_GridData.InspectionData = average;
                    m_GridData.PointData =
                        new Point3D(m_GridData.CenterPoint.X, m_GridData.CenterPoint.Y, _designPoint.Z + average);
                    return true;
                }
            }

            /// <summary>
            /// Inverse-distance weighted mean of the inspection heights at the cell centre.
            /// Distances are scaled by 1e8, and a scaled distance below 1 gets weight 1; for all
            /// other points the scale cancels out. For example, heights 10 and 14 at distances 1
            /// and 3 give (10 + 14/3) / (1 + 1/3) = 11. The difference is that height minus the
            /// design height.
            /// </summary>
            private bool SetAverageInverseDistance()
            {
                var center = m_GridData.CenterPoint;
                var x = center.X;
                var y = center.Y;
                double sum = 0;
                double divisor = 0;
                foreach (var inspectionPoint in _inspectionPointList)
                {
                    var d = System.Math.Sqrt((x - inspectionPoint.X) * (x - inspectionPoint.X) +
                        (y - inspectionPoint.Y) * (y - inspectionPoint.Y));
                    d *= 1.0E+08;
                    double weight;
                    if (d < 1.0)
                    {
                        weight = 1.0;
                    }
                    else
                    {
                        weight = 1.0 / d;
                    }
                    sum += inspectionPoint.Z * weight;
                    divisor += weight;
                }

                // Every weight is positive, so the divisor is zero only when there are no
                // inspection points.
                if (divisor == 0.0) return false;
                var err = sum / divisor;
                m_GridData.PointData = new Point3D(x, y, err);
                m_GridData.InspectionData = m_GridData.PointData.Z - _designPoint.Z;
                return true;
            }

            /// <summary>
            /// Takes the height of the inspection point nearest the cell centre in plan, keeping
            /// the first one on ties, and places it at the centre. With no points Z stays NaN, and
            /// so does the difference.
            /// </summary>
            private bool SetNearestPointValue()
            {
                var center = m_GridData.CenterPoint;
                var x = center.X;
                var y = center.Y;
                var nearestPoint = new Point3D(x, y, double.NaN);
                var nearestDistance = double.NaN;
                foreach (var inspectionPoint in _inspectionPointList)
                {
                    var d = System.Math.Sqrt((x - inspectionPoint.X) * (x - inspectionPoint.X) +
                        (y - inspectionPoint.Y) * (y - inspectionPoint.Y));
                    if (double.IsNaN(nearestDistance) || nearestDistance > d)
                    {
                        nearestDistance = d;
                        nearestPoint.Z = inspectionPoint.Z;
                    }
                }

                m_GridData.PointData = nearestPoint;
                m_GridData.InspectionData = m_GridData.PointData.Z - _designPoint.Z;
                return true;
            }

            /// <summary>
            /// Places the first inspection point's height at the cell centre, via
            /// SetMaximumPointValueIgnoreSurface.
            /// </summary>
            private bool SetCenterPointValue()
            {
                return SetMaximumPointValueIgnoreSurface();
            }

            /// <summary>
            /// Uses the first inspection point unchanged as the cell's point and measures it
            /// against the initial surface beneath it. Returns false when the pick misses.
            /// </summary>
            private bool SetMaximumPointValue()
            {
                if (_initialSurface.PickSurface(_inspectionPointList.First().Position, out var point))
                {
                    m_GridData.PointData = _inspectionPointList.First().Position;
                    m_GridData.InspectionData = m_GridData.PointData.Z - point.Z;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Places the first inspection point's height at the cell centre and measures it
            /// against the design point. Returns false when the design point is undefined.
            /// </summary>
            private bool SetMaximumPointValueIgnoreSurface()
            {
                m_GridData.PointData = new Point3D(m_GridData.CenterPoint.X, m_GridData.CenterPoint.Y, _inspectionPointList.First().Z);
                m_GridData.InspectionData = m_GridData.PointData.Z - _designPoint.Z;
                return !double.IsNaN(m_GridData.InspectionData);
            }

            private double ComputeAveragePoint()
            {
                var n = _inspectionPointList.Count;
                if (n == 0d) return double.NaN;
                double result = 0;
                foreach (var p in _inspectionPointList)
                {
                    result += p.Z;
                }

                result /= n;
                return result;
            }

            /// <summary>
            /// Pairs each distinct inspection point that lies over the initial surface with its
            /// difference; errorList keeps the same order in which pairs are added. Points already
            /// present as keys and points off the surface are skipped. Returns false when there is
            /// no initial surface or no point qualifies.
            /// </summary>
            private bool GetMaximumPointList(List<Point> pointList, out Dictionary<Point, double> maximumPoints,
                out List<double> errorList)
            {
                maximumPoints = new Dictionary<Point, double>();
                errorList = new List<double>();
                if (_initialSurface == null)
                    return false;
                foreach (var point in pointList)
                {
                    if (maximumPoints.Keys.Contains(point))
                        continue;
                    if (!_initialSurface.PickSurface(point.Position, out var hitPoint)) continue;
                    var error = point.Z - hitPoint.Z;
                    maximumPoints.Add(point, error);
                    errorList.Add(error);
                }

                return maximumPoints.Count > 0;
            }

            public void AddInspectionPoint(Point3D p)
            {
                _inspectionPointList.Add(new Point(p.X, p.Y, p.Z));
            }

            public void AddInspectionPoint(Point p)
            {
                _inspectionPointList.Add(p);
            }

            /// <summary>
            /// Reduces the collected points to one cell value, and fails when there are none. For
            /// measured value types, the initial surface is required and a single point is measured
            /// where it lies. For grid value types, a single point is placed at the centre.
            /// Otherwise the enum's integer value minus one selects the method. Value 1 selects
            /// ComputeMaximumError, 2 ComputeMinimumError, 3 ComputeModeError, 4
            /// ComputeMedianError, 5 SetAveragePoint, 6 SetModeError, 7 SetAverageError, 8
            /// SetAverageInverseDistance, 9 SetNearestPointValue and 10 SetCenterPointValue. Any
            /// other value fails.
            /// </summary>
            public bool SetInspectionData(FinishedSurfaceReport.InspectionValue inspectionValue)
            {
                var pointCount = _inspectionPointList.Count;
                if (pointCount == 0)
                    return false;
                if (Enumerable.Contains(FinishedSurfaceReport.MeasuredInspectionValueType, inspectionValue))
                {
                    if (_initialSurface == null)
                        return false;
                    if (pointCount == 1)
                        return SetMaximumPointValue();
                }
                else if (Enumerable.Contains(FinishedSurfaceReport.GridInspectionValueType, inspectionValue))
                {
                    if (pointCount == 1)
                        return SetMaximumPointValueIgnoreSurface();
                }

                switch ((int) inspectionValue - 1)
                {
                    case 0:
                        return ComputeMaximumError();
                    case 1:
                        return ComputeMinimumError();
                    case 2:
                        return ComputeModeError();
                    case 3:
                        return ComputeMedianError();
                    case 4:
                        return SetAveragePoint();
                    case 5:
                        return SetModeError();
                    case 6:
                        return SetAverageError();
                    case 7:
                        return SetAverageInverseDistance();
                    case 8:
                        return SetNearestPointValue();
                    case 9:
                        return SetCenterPointValue();


                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Per-point row of a calculation: plan position, design and inspection heights, their
        /// difference, and the tolerance verdict.
        /// </summary>
        public class OriginalDataOfCalculation
        {
            private string _settingName = string.Empty;
            private bool _passed;

            /// <summary>
            /// Built from a reduced cell. SettingName stays empty until SetError claims the row,
            /// and Passed and ToleranceRatio keep their defaults until then.
            /// </summary>
            public OriginalDataOfCalculation(CreatingGridManager manager)
            {
                var gridData = manager.GridData.PointData;
                X = gridData.X;
                Y = gridData.Y;
                DesignHeight = manager.DesignPoint.Z;
                InspectionHeight = manager.GridData.PointData.Z;
                Error = manager.GridData.InspectionData;
            }

            /// <summary>
            /// Built from an isopach point. The design height is z and the difference is p.Z minus
            /// z, judged at once against the setting's limits scaled by 0.001. A zero difference
            /// passes with ratio 0. For example, 0.01 with a maximum of 0.03 passes with a ratio of
            /// about 0.33, and -0.06 with a minimum of -0.05 fails with a ratio of 1.2.
            /// </summary>
            public OriginalDataOfCalculation(Point3D p, double z, StandardSetting setting)
            {
                X = p.X;
                Y = p.Y;
                _settingName = setting.Name;
                double maxError = setting.MaximumTolerance;
                double minError = setting.MinimumTolerance;
                minError *= 0.001;
                if (!double.IsNaN(maxError))
                {
                    maxError *= 0.001;
                }
                DesignHeight = z;
                InspectionHeight = p.Z;
                Error = InspectionHeight - DesignHeight;
                if (Error == 0.0)
                {
                    Passed = true;
                    ToleranceRatio = 0.0;
                    return;
                }

                if (Error > 0.0)
                {
                    if (!double.IsNaN(maxError))
                    {
                        Passed = Error < maxError;
                        ToleranceRatio = Error / maxError;
                        return;
                    }

                    Passed = true;
                    // Without a maximum, a positive difference passes and its ratio is taken
                    // against the minimum with the sign reversed; for example, 0.01 with a minimum
                    // of -0.05 gives 0.2.
                    if (!double.IsNaN(minError) && minError != 0.0)
                    {
                        ToleranceRatio = -Error / minError;
                    }
                }
                else if (Error < 0.0)
                {
                    if (!double.IsNaN(minError))
                    {
                        Passed = Error > minError;
                        ToleranceRatio = Error / minError;
                        return;
                    }

                    Passed = true;
                    if (!double.IsNaN(maxError) && maxError != 0.0)
                    {
                        ToleranceRatio = -Error / maxError;
                    }
                }
            }

            public string SettingName
            {
                get => _settingName;
                set => _settingName = value;
            }

            public double X { get; private set; } = double.NaN;
            public double Y { get; private set; } = double.NaN;
            public double DesignHeight { get; private set; } = double.NaN;
            public double InspectionHeight { get; private set; } = double.NaN;
            /// <summary>
            /// ToleranceRatio stays NaN when no limit applies to the difference's side.
            /// </summary>
            public double Error { get; set; } = double.NaN;
            public double ToleranceRatio { get; set; } = double.NaN;
            public bool Passed { get => _passed; set => _passed = value; }
        }
    }
}
