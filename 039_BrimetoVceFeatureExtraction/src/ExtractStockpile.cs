/*
 * Detects a stockpile outline around a picked point by running an eCognition rule set over the
 * loaded point clouds. The outline is previewed as transient graphics and can be saved as a
 * stockpile entity, and existing shapes can be turned into stockpiles too. For volumes, a
 * stockpile boundary clips a visible cloud into a temporary exposed region and a surface is built
 * from it. That surface is compared with an initial surface, either given or triangulated from the
 * boundary, through a temporary SurfaceVolumeGrid. The engine is created lazily, and clouds are
 * re-sent only when the visible-points hash changes or a point cloud region is added or deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Gem;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureExtraction.Stockpiles;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using static Brimeto.Vce.Gem.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Features;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Utils.JobMode;
using Point = Brimeto.Vce.Interfaces.Point;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class ExtractStockpile : IDisposable
    {
        /// <summary>
        /// Default rule set path, passed to EcogRulesetTool.LoadRuleSet unless the constructor gets
        /// another path.
        /// </summary>
        private const string ruleSetPath = @"Stockpile\Stockpile_detection.dcp";

        private readonly IProject _project;
        private readonly IeCogExtractionUtil _eCogTool;
        private readonly ITemporaryObjectsViewer _temporaryObjectsViewer;
        /// <summary>
        /// Hash of the visible points last sent to eCognition, compared in Extract to skip
        /// reloading; reset to 0 when a point cloud region is added or deleted.
        /// </summary>
        private int _cachedCloudsHash;
        private readonly string _ruleSetPath;
        /// <summary>
        /// Last detected boundary; kept when a later detection finds nothing, and set to null only
        /// by ClearDrawingAndBoundary.
        /// </summary>
        private PolySeg _extractedStockpile;
        /// <summary>
        /// Set by DiscardBoundary; makes the next GetStockpileBoundary analyze process "1" once
        /// before the detection run.
        /// </summary>
        private bool _isRuleSetResetPending;
        private ECognitionApi _eCognitionApi;
        private WorldView _worldView;

        public ExtractStockpile(IProject project, IeCogExtractionUtil eCogTool, ITemporaryObjectsViewer temporaryObjectsViewer, string ruleSetPath = ExtractStockpile.ruleSetPath)
        {
            _project = project;
            _ruleSetPath = ruleSetPath;

            // Both the deleting and the added event go to the same handler, so a point cloud
            // region appearing or disappearing invalidates the clouds held by the eCognition tool;
            // Dispose removes both subscriptions.
            ModelEvents.EntityDeleting += ProjectOnEntityDeleted;
            ModelEvents.EntityAdded += ProjectOnEntityDeleted;

            InitializeStockpileCollection();
            _temporaryObjectsViewer = temporaryObjectsViewer;
            _eCogTool = eCogTool;
        }

        /// <summary>
        /// Creates the engine and loads the rule set on first use, and again after
        /// DisposeEngineAndRuleSet has cleared the field.
        /// </summary>
        private ECognitionApi EngineAndRuleset
        {
            get
            {
                if (_eCognitionApi == null)
                    InitializeEngineAndRuleSet();
                return _eCognitionApi;
            }
        }
        /// <summary>
        /// Cached once found; if the container is missing or not a WorldView the field stays null
        /// and the lookup repeats on the next access.
        /// </summary>
        private WorldView ModelCollection => _worldView ??= _project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

        public bool IsECognitionLoaded => _eCognitionApi != null;

        public bool HasExtractedStockpile => _extractedStockpile != null;

        /// <summary>
        /// Releases the extraction tool, then the engine, then the event handlers, and finally
        /// clears the drawing and the held boundary.
        /// </summary>
        public void Dispose()
        {
            _eCogTool.Dispose();

            DisposeEngineAndRuleSet();

            ModelEvents.EntityAdded -= ProjectOnEntityDeleted;
            ModelEvents.EntityDeleting -= ProjectOnEntityDeleted;

            ClearDrawingAndBoundary();
        }

        /// <summary>
        /// The field is assigned before InitializeRuleSet runs, so its use of EngineAndRuleset sees
        /// a non-null engine and does not call back into this method.
        /// </summary>
        public void InitializeEngineAndRuleSet()
        {
            _eCognitionApi = GetEngine();
            InitializeRuleSet();
        }


        /// <summary>
        /// Drawing is switched off and all SDE rendering is paused while the rule set runs; the
        /// finally block restores drawing and releases every pause token even if analysis throws.
        /// Clouds are re-sent when the tool has none, when no hash is given, or when the hash
        /// differs, e.g. cached 42 and passed 42 skips the reload, while passing null always
        /// reloads.
        /// </summary>
        public void Extract(Point3D point, double radiusOfInterest, double minHeightDifference, Cloud pointCloud = null, int? visiblePointsHash = null)
        {
            Sde.Library.Execute("DrawingResult", "false");
            var disposableRenderingLocks = _eCogTool.GetAllSdePauseTokens();
            try
            {
                SegmentationManagerProvider.Provide(_project).RemovePreview();
                if (_eCogTool.CurrentClouds == null || visiblePointsHash == null || _cachedCloudsHash != visiblePointsHash)
                {
                    _eCogTool.ClearEcogPointClouds();
                    _eCogTool.UpdateEcogPointCloud(EngineAndRuleset, _project, pointCloud, layer: null);
                    if (visiblePointsHash != null)
                        _cachedCloudsHash = visiblePointsHash.Value;
                }

                // A null result keeps the previous boundary, so the redraw below shows the old
                // outline again.
                _extractedStockpile = GetStockpileBoundary(point, radiusOfInterest, minHeightDifference) ??
                                      _extractedStockpile;

                ClearDrawing();
                DrawBoundary();
            }
            finally
            {
                Sde.Library.Execute("DrawingResult", "true");
                disposableRenderingLocks.ForEach(x => x.Dispose());
                disposableRenderingLocks.Clear();
            }
        }

        /// <summary>
        /// Wraps the current boundary with the given name and layer; returns the first serial
        /// CreateStockpile yields, or 0 if it yields none.
        /// </summary>
        public uint SaveCurrentStockpile(string stockpileName, uint layerSerial)
        {
            return CreateStockpile(new List<(string Name, uint Layer, PolySeg Boundary)>
                {(stockpileName, layerSerial, _extractedStockpile)}).FirstOrDefault();
        }

        /// <summary>
        /// Shapes rejected by ShapeExtractionUtils are skipped; the query is lazy and runs when
        /// CreateStockpile enumerates it.
        /// </summary>
        public List<uint> CreateStockpileFromExisting(IEnumerable<uint> shapeSerials)
        {
            var shapesData = shapeSerials.Where(IsShapeValid).Select(GetShapeData);
            return CreateStockpile(shapesData);
        }

        /// <summary>
        /// Besides clearing the preview, flags the rule set so the next detection first runs the
        /// reset analysis.
        /// </summary>
        public void DiscardBoundary()
        {
            ClearDrawingAndBoundary();
            _isRuleSetResetPending = true;
        }

        /// <summary>
        /// Returns an empty string on success or the exception message on failure; the writer is
        /// closed in either case. Areas and volume are converted to display units and printed with
        /// "." as decimal separator whatever the culture, while dates use the current culture's
        /// short format. An item missing any of the four values gets only its name and "No
        /// surface".
        /// </summary>
        public string WriteCSVReport(string path, ReportData data)
        {
            var volumeDoublePlaces = new NumberFormatInfo { NumberDecimalSeparator = "." };
            StreamWriter writeCSV = null;
            try
            {
                writeCSV = new StreamWriter(path);
                writeCSV.WriteLine(data.NameHeader + "," + data.BaseAreaHeader + "," + data.SlopeAreaHeader + "," + data.VolumeHeader + "," + data.DateHeader);
                foreach (var reportItem in data.ReportItems)
                {
                    if (reportItem.BaseArea == null || reportItem.SlopeArea == null || reportItem.Volume == null || reportItem.Date == null)
                    {
                        writeCSV.WriteLine(reportItem.Name + ",No surface");
                        continue;
                    }
                    var baseArea = _project.Units.Area.Convert(reportItem.BaseArea.Value, AreaType.Display);
                    var slopeArea = _project.Units.Area.Convert(reportItem.SlopeArea.Value, AreaType.Display);
                    var volume = _project.Units.Volume.Convert(reportItem.Volume.Value, VolumeType.Display);
                    var date = reportItem.Date.Value;
                    var baseAreaString = baseArea.ToString(volumeDoublePlaces);
                    var slopeAreaString = slopeArea.ToString(volumeDoublePlaces);
                    var volumeString = volume.ToString(volumeDoublePlaces);
                    var dateString = date.ToShortDateString();
                    var line = reportItem.Name + "," + baseAreaString + "," + slopeAreaString + "," + volumeString + "," + dateString;
                    writeCSV.WriteLine(line);
                }
                writeCSV.Flush();
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (writeCSV != null)
                    writeCSV.Close();
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses an existing initial surface: returns all zeros if the serial is not an IModel3D,
        /// the world view is missing, or no stockpile surface can be built. Surface creation and
        /// volume calculation run in separate transactions, each closed with a block end mark. The
        /// result's second value is 0 here because no initial surface is generated.
        /// </summary>
        public ComputeStockpileVolumeResult ComputeVolume(Cloud visibleCloud, uint stockpileSerial, uint initialSurfaceSerial, double gridSize, string surfaceNamePrefix, ITransactionControl transactionControl)
        {
            var initialSurfaceCandidate = _project.Concordance?.Lookup(initialSurfaceSerial);
            if (!(initialSurfaceCandidate is IModel3D initialSurface))
            {
                return new ComputeStockpileVolumeResult(0, 0, 0);
            }

            if (ModelCollection == null)
            {
                return new ComputeStockpileVolumeResult(0, 0, 0);
            }

            IModel3D finalSurface;
            double volume;

            using (var transaction = transactionControl.StartTransaction())
            {
                finalSurface = CreateStockpileSurface(visibleCloud, stockpileSerial, surfaceNamePrefix);
                // Returning inside the using block disposes the transaction without Commit.
                if (finalSurface == null) return new ComputeStockpileVolumeResult(0, 0, 0);

                transaction.Commit();
            }

            transactionControl.AddEndMark(CommandGranularity.Block);

            using (var transaction = transactionControl.StartTransaction())
            {
                volume = CalculateVolume(initialSurface, finalSurface, gridSize);
                transaction.Commit();
            }

            transactionControl.AddEndMark(CommandGranularity.Block);

            return new ComputeStockpileVolumeResult(volume, 0, finalSurface.SerialNumber);
        }

        /// <summary>
        /// Triangulates the initial surface from the stockpile boundary itself, then builds the
        /// final surface; both are created in one transaction, so a failure of either returns zeros
        /// without committing.
        /// </summary>
        public ComputeStockpileVolumeResult ComputeVolume(Cloud visibleCloud, uint stockpileSerial, double gridSize, string initialSurfaceNamePrefix, string finalSurfaceNamePrefix, ITransactionControl transactionControl)
        {
            if (ModelCollection == null)
            {
                return new ComputeStockpileVolumeResult(0, 0, 0);
            }

            IModel3D initialSurface, finalSurface;
            double volume;

            using (var transaction = transactionControl.StartTransaction())
            {
                initialSurface = CreateInitialSurface(stockpileSerial, initialSurfaceNamePrefix);
                if (initialSurface == null) return new ComputeStockpileVolumeResult(0, 0, 0);

                finalSurface = CreateStockpileSurface(visibleCloud, stockpileSerial, finalSurfaceNamePrefix);
                if (finalSurface == null) return new ComputeStockpileVolumeResult(0, 0, 0);

                transaction.Commit();
            }

            transactionControl.AddEndMark(CommandGranularity.Block);

            using (var transaction = transactionControl.StartTransaction())
            {
                volume = CalculateVolume(initialSurface, finalSurface, gridSize);
                transaction.Commit();
            }

            transactionControl.AddEndMark(CommandGranularity.Block);

            return new ComputeStockpileVolumeResult(volume, initialSurface.SerialNumber, finalSurface.SerialNumber);
        }

        /// <summary>
        /// Plan area comes from AreaPlan and slope area from AreaSurface of the surface statistics;
        /// (0, 0) when the serial is not an IModel3D in the world view.
        /// </summary>
        public (double BaseArea, double SlopeArea) ComputeBaseAndSlopeAreas(uint finalSurfaceSerial)
        {
            var finalSurface = ModelCollection?.Lookup(finalSurfaceSerial) as IModel3D;

            if (finalSurface == null)
            {
                return (0, 0);
            }

            var stats = finalSurface.GetStatistics(null, new double[0]);
            return (stats.AreaPlan, stats.AreaSurface);
        }

        /// <summary>
        /// All values are written in one transaction and Date is stamped with local time; the CAD
        /// label uses the final surface's maximum elevation and is updated only when that serial
        /// resolves to a Model3D.
        /// </summary>
        public void UpdateStockpileProperties(uint stockpileSerial, double volume, double baseArea, double slopeArea,
            bool isInitialSurfaceGenerated, uint initialSurfaceSerial, uint finalSurfaceSerial, ITransactionControl transactionControl)
        {
            var stockpile = _project.Concordance.Lookup(stockpileSerial) as Brimeto.Vce.FeatureExtraction.Stockpiles.Stockpile;

            if (stockpile == null)
            {
                return;
            }

            var finalSurface = _project.Concordance.Lookup(finalSurfaceSerial) as Model3D;

            using (var transaction = transactionControl.StartTransaction())
            {
                stockpile.Volume = volume;
                stockpile.Date = DateTime.Now;
                stockpile.IsInitialSurfaceGenerated = isInitialSurfaceGenerated;
                stockpile.InitialSurfaceSerial = initialSurfaceSerial;
                stockpile.BaseArea = baseArea;
                stockpile.FinalSurfaceSerial = finalSurfaceSerial;
                stockpile.SlopeArea = slopeArea;

                if (finalSurface != null)
                    stockpile.UpdateCadLabel(finalSurface.MaxElevation, volume);

                transaction.Commit();
            }

            // Set after the commit, so it applies to the surface as it stands once the properties
            // are saved.
            if (finalSurface != null) finalSurface.IgnoreOneCalculateMessage = true;

            transactionControl.AddEndMark(CommandGranularity.Block);
        }

        private static ECognitionApi GetEngine()
        {
            return ECognitionApi.Instance;
        }

        /// <summary>
        /// Each call is null-conditional, so this does nothing when no engine exists; clearing the
        /// field lets EngineAndRuleset create a fresh one.
        /// </summary>
        private void DisposeEngineAndRuleSet()
        {
            _eCognitionApi?.CancelAnalysis();
            _eCognitionApi?.CloseProject();
            _eCognitionApi?.Dispose();

            _eCognitionApi = null;
        }

        private void InitializeRuleSet()
        {
            EcogRulesetTool.LoadRuleSet(EngineAndRuleset, _ruleSetPath, false);
        }

        /// <summary>
        /// Sets five rule-set variables from the point's coordinates, the radius and the height
        /// difference, analyzes process "45", then reads the "stockpile" vector layer. Returns null
        /// when the layer cannot be read or holds no vectors, and throws when it is not a 2D or 3D
        /// polygon layer. Only the first vector is used; its points are copied into a new PolySeg.
        /// </summary>
        private PolySeg GetStockpileBoundary(Point3D point, double horizontalRadius, double minHeightDifference)
        {
            if (_isRuleSetResetPending)
            {
                EngineAndRuleset.Analyze(_project, "1", true);
                _isRuleSetResetPending = false;
            }

            EngineAndRuleset.SetRuleSetVariable("horizontal_radius", point.X);
            EngineAndRuleset.SetRuleSetVariable("height_difference", minHeightDifference);
            EngineAndRuleset.SetRuleSetVariable("radius", horizontalRadius);
            EngineAndRuleset.SetRuleSetVariable("vertical_radius", point.Z);
            EngineAndRuleset.SetRuleSetVariable("view_center_y", point.Y);

            EngineAndRuleset.Analyze(_project, "45", true);

            ECognitionApi.VectorLayer layer;
            ECognitionApi.ECogPoint[] points;
            try
            {
                layer = EngineAndRuleset.GetVectorLayer("stockpile", null);
            }
            catch (ECognitionException)
            {
                return null;
            }

            if (layer.GetVectorCount() == 0)
                return null;
            if (layer.LayerType != ECognitionApi.VectorType.Polygon2D && layer.LayerType != ECognitionApi.VectorType.Polygon3D)
                throw new ECognitionException("Retrieved a vector layer of unexpected layer run; was expecting an area layer");

            points = layer.GetVector(0).GetPoints();

            var p3ds = new Point3D[points.Length];
            for (var index = 0; index < points.Length; index++)
            {
                p3ds[index] = new Point3D(points[index].X, points[index].Y, points[index].Z);
            }

            var polySeg = new PolySeg();
            polySeg.Add(p3ds);

            return polySeg;
        }

        /// <summary>
        /// Any entity type other than a point cloud region is ignored.
        /// </summary>
        private void ProjectOnEntityDeleted(object sender, EntityEventArgs e)
        {
            // only reset when a point cloud region is affected
            if (e.Project.Concordance.Lookup(e.EntitySerialNumber) is IPointCloudRegion)
            {
                _eCogTool.ClearEcogPointClouds();
                _cachedCloudsHash = 0;
            }
        }

        /// <summary>
        /// Collects the names of all Model3D items in the world view so the increment helper can
        /// derive a name from the prefix with the existing surface names in view.
        /// </summary>
        private string BuildSurfaceName(string prefix)
        {
            var names = new List<string>();
            foreach (var snapIn in ModelCollection)
            {
                if (snapIn is Model3D model)
                    names.Add(model.Name);
            }

            return Point.Helpers.Increment(prefix, names, true);
        }

        /// <summary>
        /// Returns null when the serial is not a stockpile or has no boundary. Otherwise builds an
        /// orthographic top-down camera over the boundary's bounding box and maps each boundary
        /// point to UV in that view. Example: box min (100,200,5), max (140,220,12) gives x=100,
        /// width y=40, yMin=200, height yMax=20. The camera sits at (120,210,22), looking at
        /// (120,210,12) with an aspect of 2. Point (110,205) maps to u=0.25, v=1-0.25=0.75.
        /// </summary>
        private FilterByFence BuildStockpileFence(uint boundaryLayer)
        {
            var stockpile = _project.Concordance?.Lookup(boundaryLayer) as Brimeto.Vce.FeatureExtraction.Stockpiles.Stockpile;
            var boundary = stockpile?.ComputePolySeg();
            if (boundary == null) return null;

            var limits = boundary.BoundingBox;
            var x = limits.ptMin.X;
            var y = limits.ptMax.X - x;
            var yMin = limits.ptMin.Y;
            var yMax = limits.ptMax.Y - yMin;
            var zMax = limits.ptMax.Z;

            var c = new Camera
            {
                OrthographicRightHanded = new Camera.OrthographicProperty(yMax, y / yMax, boundary.nearPlane, boundary.farPlane)
            };

            c.LookAtRightHanded(new System.Windows.Media.Media3D.Point3D(x + y / 2, yMin + yMax / 2, zMax + 10), new System.Windows.Media.Media3D.Point3D(x + y / 2, yMin + yMax / 2, zMax), new System.Windows.Media.Media3D.Vector3D(0, 1, 0));
            var gridpu = new List<PointUV>();
            foreach (var p in boundary.Point3Ds())
            {
                var up = (p.X - x) / y;
                // V is flipped so that it grows as world Y decreases.
                var vp = 1.0 - (p.Y - yMin) / yMax;
                gridpu.Add(new PointUV(up, vp));
            }

            // KeepInside retains the points inside the fence polygon and sends the rest to the
            // rejected cloud.
            return new FilterByFence(gridpu, c)
            {
                KeepInside = true
            };
        }

        /// <summary>
        /// Returns null for a null or empty cloud, a missing fence, or a clip with no points.
        /// Otherwise registers the clipped cloud in the SDE database and attaches it to a new
        /// exposed region, replacing and removing the region's initial cloud. The caller owns the
        /// returned region; CreateStockpileSurface removes it after use.
        /// </summary>
        private IExposedPointCloudRegion ClipPointCloudFromBoundary(Cloud pointCloud, uint boundaryLayer)
        {
            if (pointCloud == null || pointCloud.PointCount == 0) return null;
            using (var filter = BuildStockpileFence(boundaryLayer))
            {
                if (filter == null) return null;


                // Clipping
                using (var clipped = new Cloud(pointCloud, filter, default(SdePointSource), out var rejected, null, IntPtr.Zero))
                {
                    // The points outside the fence are not needed, so that cloud is released at
                    // once.
                    rejected.Dispose();
                    if (clipped.PointCount == 0) return null;

                    var integration = ScanningWorkflows.Provide(_project);

                    var database = integration.Integration.Provide<Brimeto.Sde.Database>();

                    var region = ExposedPointCloudRegionContainer.GetInstance(_project).Add();
                    var previousCloudId = region.ExternalObjectId;
                    region.ExternalObjectId = database.AddCloudId(clipped).Id;
                    integration.Integration.RemoveCloud(previousCloudId);

                    return region;
                }
            }
        }

        /// <summary>
        /// Returns null when clipping yields nothing. The new surface takes the clipped region as
        /// its source, gets a unique name, and is limited to the stockpile boundary. The temporary
        /// region is removed at the end whether or not the surface was added.
        /// </summary>
        private IModel3D CreateStockpileSurface(Cloud pointCloud, uint boundaryLayer, string baseSurfaceName)
        {
            // Clip full point cloud by stockpile boundary
            var clippedCloud = ClipPointCloudFromBoundary(pointCloud, boundaryLayer);
            if (clippedCloud == null) return null;

            // Create surface
            var surface = ModelCollection?.Add<Model3D>();
            if (surface != null)
            {
                // Set cloud as a source-cloud for the surface
                surface.AddInfluences(new List<ISnapIn> { clippedCloud });

                surface.Name = BuildSurfaceName(baseSurfaceName);
                // Set before the temporary source region is removed below.
                surface.RebuildMethod = SurfaceRebuildMethod.DoNotRebuild;

                // Set boundary limits by stockpiles
                ModelBoundaries.GetModelBoundaries(_project, surface.SerialNumber, true).Add(boundaryLayer);
            }

            ExposedPointCloudRegionContainer.GetInstance(_project).Remove(clippedCloud.SerialNumber);

            return surface;
        }

        /// <summary>
        /// Builds a surface whose only input is the stockpile boundary, added as vertices and
        /// joined by standard breaklines. On any builder failure the half-built model is removed
        /// from the world view and null is returned.
        /// </summary>
        private IModel3D CreateInitialSurface(uint boundaryLayer, string initialSurfaceNamePrefix)
        {
            var boundary = (_project.Concordance?.Lookup(boundaryLayer) as Brimeto.Vce.FeatureExtraction.Stockpiles.Stockpile)?.ComputePolySeg();
            if (boundary == null) return null;

            // Create surface
            var model = ModelCollection?.Add<Model3D>();
            if (model == null) return null;

            var gemBuilder = model.GetGemBatchBuilder();

            var numVertices = gemBuilder.NumberOfVertices();
            boundary.Point3Ds().ForEach(p =>
            {
                gemBuilder.AddVertex(ref p);
            });

            for (var index = 0; index < numVertices; index++)
            {
                var v0 = index;
                // The modulo wraps the last vertex back to the first, closing the ring: with 4
                // vertices the edges are 0-1, 1-2, 2-3 and 3-0.
                var v1 = (index + 1) % numVertices;
                if (!gemBuilder.AddBreakline(Breakline.BREAKLINE_STD, v0, v1))
                {
                    // remove model from view tree if a failure occurs
                    ModelCollection?.Remove(model.SerialNumber);
                    return null;
                }
            }

            if (!gemBuilder.Construction() || !gemBuilder.Commit())
            {
                // remove model from view tree if a failure occurs
                ModelCollection?.Remove(model.SerialNumber);
                return null;
            }

            // Named only after construction succeeds.
            model.Name = BuildSurfaceName(initialSurfaceNamePrefix);

            return model;
        }

        /// <summary>
        /// Adds a temporary SurfaceVolumeGrid at the given resolution, computes initial versus
        /// final, removes the grid again, and returns the first fill volume; 0 if the grid cannot
        /// be added.
        /// </summary>
        private double CalculateVolume(IModel3D initialSurface, IModel3D finalSurface, double gridSize)
        {
            var surfaceVolume = ModelCollection?.Add<SurfaceVolumeGrid>();
            if (surfaceVolume == null)
            {
                return 0;
            }

            surfaceVolume.Resolution = gridSize;
            var settings = GetDtmVolumeSettings();
            var results = surfaceVolume.ComputeVolumes(settings, initialSurface, finalSurface, null);
            ModelCollection?.Remove(surfaceVolume.SerialNumber);

            return results.volumesFill[0];
        }

        /// <summary>
        /// Requests summary statistics and takes the intersection method and zero-area tolerance
        /// from the project's Model3D settings.
        /// </summary>
        private Gem.DtmVolumes.Settings GetDtmVolumeSettings()
        {
            var settingsObject = Model3DCompSettings.ProvideSettingsObject(_project);

            return new Gem.DtmVolumes.Settings
            {
                method = Method.Summary,
                summary = Summary.Statistics,
                intersectMethod = settingsObject.DefaultIsopachCalculationMethod,
                zAreaTol = settingsObject.ZeroAreaTolerance
            };
        }

        /// <summary>
        /// Adds a yellow point of size 5 as transient graphics, which ClearDrawing removes.
        /// </summary>
        [SuppressMessage("Refactoring", "UseIncrementDecrementOperator:Use increment or decrement operator", Justification = "Fire & forget")]
        public void DrawPointMarker(Point3D point)
        {
            _temporaryObjectsViewer?.AddTransientGraphics();
            _temporaryObjectsViewer?.AddPoint(point, 5, Color.Yellow, 2, null);
            _temporaryObjectsViewer?.RefreshViews();
        }

        /// <summary>
        /// Draws a closed yellow square of the given side centered on the point at its height; e.g.
        /// size 10 at (0,0) gives corners (-5,-5), (-5,5), (5,5), (5,-5).
        /// </summary>
        [SuppressMessage("Refactoring", "UseIncrementDecrementOperator:Use increment or decrement operator", Justification = "Fire & forget")]
        public void DrawSquareAtPoint(Point3D point, double size)
        {
            var pointSeg = new PolySeg();
            var corner1 = new Point3D(point.X - size / 2, point.Y - size / 2, point.Z);
            var corner2 = new Point3D(point.X - size / 2, point.Y + size / 2, point.Z);
            var corner3 = new Point3D(point.X + size / 2, point.Y + size / 2, point.Z);
            var corner4 = new Point3D(point.X + size / 2, point.Y - size / 2, point.Z);
            pointSeg.Add(new[] { corner1, corner2, corner3, corner4 });
            pointSeg.Close(true);

            _temporaryObjectsViewer?.AddTransientGraphics();
            _temporaryObjectsViewer?.AddPolySeg(pointSeg, null, Color.Yellow, 2);
            _temporaryObjectsViewer?.RefreshViews();
        }

        /// <summary>
        /// Draws the held boundary in magenta; does nothing when there is none.
        /// </summary>
        [SuppressMessage("Refactoring", "UseIncrementDecrementOperator:Use increment or decrement operator", Justification = "Fire & forget")]
        public void DrawBoundary()
        {
            if (_extractedStockpile != null)
            {
                _temporaryObjectsViewer?.AddTransientGraphics();
                _temporaryObjectsViewer?.AddPolySeg(_extractedStockpile, null, Color.Magenta, 2);
                _temporaryObjectsViewer?.RefreshViews();
            }
        }

        /// <summary>
        /// Clears only the graphics; the held boundary stays and DrawBoundary can show it again.
        /// </summary>
        public void ClearDrawing()
        {
            _temporaryObjectsViewer?.Clear(true);
        }

        /// <summary>
        /// Unlike ClearDrawing, also refreshes the views and drops the held boundary, so
        /// HasExtractedStockpile becomes false.
        /// </summary>
        [SuppressMessage("Refactoring", "UseIncrementDecrementOperator:Use increment or decrement operator", Justification = "Fire & forget")]
        private void ClearDrawingAndBoundary()
        {
            _temporaryObjectsViewer?.Clear(true);
            _temporaryObjectsViewer?.RefreshViews();
            _extractedStockpile = null;
        }

        private bool IsShapeValid(uint serial) => ShapeExtractionUtils.IsShapeAcceptable(_project, serial);

        private (string Name, uint Layer, PolySeg Boundary) GetShapeData(uint shapeSerial)
        {
            var name = ShapeExtractionUtils.GetShapeName(_project, shapeSerial);
            var layer = ShapeExtractionUtils.GetShapeLayer(_project, shapeSerial);
            var polySeg = ShapeExtractionUtils.GetShapePolySeg(_project, shapeSerial);

            // A shape without a layer gets layer 0.
            return (name, layer ?? default, polySeg);
        }
    }
}
