/*
 * Runs point-cloud feature extraction through an eCognition rule-set engine and turns what it
 * finds into preview graphics or Linestring shapes in the project. Extract freezes the project and
 * reloads the engine's point clouds when the visible set has changed. It then runs Extraction on a
 * pool thread or synchronously. ExtractionCore writes the footprint and parameters into rule-set
 * variables, runs Analyze on its own thread while polling progress, and reads back per-feature
 * arrays. The latest result and options stay in fields that the threshold, save, layer and discard
 * methods later work on. The engine is created lazily on first use and torn down in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Brimeto.eCog.API;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sde;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.WorldViewSnapIn;

namespace Brimeto.Vce.FeatureExtraction
{
    public class ExtractGeometry : IDisposable
    {
        private const string DefaultRuleSetPath = @"PavementSigns\findPavementSignSample.dcp";
        /// <summary>
        /// Polling interval of the wait loop in ExtractionCore, which re-reads the rule set's
        /// $completeness value for the progress bar.
        /// </summary>
        private const int MillisecondsTillNextProgressBarUpdate = 1;
        private readonly IProject _project;
        private readonly IeCogExtractionUtil _eCogTool;
        private readonly ITemporaryObjectsViewer _temporaryObjectsViewer;


        /// <summary>
        /// Hash of the visible points last pushed into the engine. Extract compares it with the
        /// options to skip reloading clouds. It is reset to 0 when a point cloud region is added or
        /// deleted.
        /// </summary>
        private int _visiblePointsHash;
        private ECognitionApi _eCogEngine;
        private Task<IExtractGeometryResult> _extractionTask;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Latest extraction result. Preview drawing, threshold filtering and shape creation all
        /// read it, and DiscardPreviewResults sets it to null.
        /// </summary>
        private ExtractGeometryResult _updatableResult;
        private readonly string _ruleSetPath;
        /// <summary>
        /// Options of the running or last extraction, stored by Extraction. AddToModel and
        /// AddFeatureLinestring read the extraction type and target layer from here.
        /// </summary>
        private ExtractGeometryOptions _options;
        #region Public methods

        public ExtractGeometry(IProject project, IeCogExtractionUtil eCogTool, ITemporaryObjectsViewer temporaryObjectsViewer, string ruleSetPath = DefaultRuleSetPath)
        {
            _project = project;
            _eCogTool = eCogTool;
            // The same handler is attached to both EntityAdded and EntityDeleting, so adding or
            // removing a point cloud region invalidates the cached clouds. Dispose detaches both.
            ModelEvents.EntityAdded += CurrentProject_EntityAdded;
            _temporaryObjectsViewer = temporaryObjectsViewer;
            _ruleSetPath = ruleSetPath;
            ModelEvents.EntityDeleting += CurrentProject_EntityAdded;
        }

        /// <summary>
        /// Lazily creates the engine and loads the rule set on first access. After
        /// ShutdownRuleSetEngine sets the field to null, the next access rebuilds it.
        /// </summary>
        private ECognitionApi ECogEngine
        {
            get
            {
                if (_eCogEngine == null)
                    InitializeEngineAndRuleSet();
                return _eCogEngine;
            }
        }

        /// <summary>
        /// Reads the field, not the property, so checking it never starts the engine.
        /// </summary>
        public bool IsECognitionLoaded => _eCogEngine != null;

        public bool HasUnsavedGeometry => _updatableResult.Success();

        public Task<IExtractGeometryResult> ExtractionTask { get => _extractionTask; set => _extractionTask = value; }

        /// <summary>
        /// Engine shutdown comes before discarding previews. Once shut down, any later use of
        /// ECogEngine would reinitialize the engine.
        /// </summary>
        public void Dispose()
        {
            _eCogTool.Dispose();
            ModelEvents.EntityAdded -= CurrentProject_EntityAdded;
            ModelEvents.EntityDeleting -= CurrentProject_EntityAdded;
            //delete the Ecog data so that it doesn't fill up the project, then cleanup eCog engine
            ShutdownRuleSetEngine();
            DiscardPreviewResults();
        }

        /// <summary>
        ///     Calling this after a previous ShutdownRuleSetEngine is OK and will reinitialize
        ///     the engine.
        /// </summary>
        public void InitializeEngineAndRuleSet()
        {
            _eCogEngine = CreateECognitionApi();
            // Runs after the field is assigned, so LoadRuleSet's use of the ECogEngine property
            // does not re-enter this method.
            LoadRuleSet();
        }

        [SuppressMessage("Style", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
        public async Task<IExtractGeometryResult> Extract(ExtractGeometryOptions options)
        {
            // A new token source is made per call. The continuation below disposes it once the
            // task finishes.
            _cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _cancellationTokenSource.Token;

            // start project data related transaction. so that none is able to add projects or delete layers or shapes
            Sde.Library.Execute("SET_FROZEN_LEVEL_ZERO", "");

            // These tokens stay held for the whole extraction and are disposed in the
            // continuation.
            var tokens = _eCogTool.GetAllSdePauseTokens();

            SegmentationManagerProvider.Provide(_project).RemovePreview();

            // Clouds are rebuilt when none are loaded, when the hash differs from the last one, or
            // when no hash is given. A null hash forces a reload every time and leaves the stored
            // hash unchanged.
            if (_eCogTool.CurrentClouds == null
                || _visiblePointsHash != options.VisiblePointsHash
                || options.VisiblePointsHash == null)
            {
                _eCogTool.ClearEcogPointClouds();
                _eCogTool.UpdateEcogPointCloud(ECogEngine, _project, options.Cloud);
                if (options.VisiblePointsHash.HasValue)
                    _visiblePointsHash = options.VisiblePointsHash.Value;
            }

            // The task is only constructed here. Whether it runs on the thread pool or inline is
            // decided just below.
            ExtractionTask = new Task<IExtractGeometryResult>(() => Extraction(options),
                cancellationToken);

            // ExtractionType property tells us Sync or Async Extraction call.
            if (options.ExtractionType == ExtractGeometryOptions.ExtractionMethod.Multiple)
                ExtractionTask.Start();
            else
                ExtractionTask.RunSynchronously();
            // The continuation runs whether the task succeeded or threw. It resets the frozen
            // level and releases the pause tokens in both cases. Reading Result rethrows any fault
            // from Extraction to the awaiting caller.
            return await ExtractionTask.ContinueWith(_ =>
            {
                Sde.Library.Execute("RESET_FROZEN_LEVEL", "");
                tokens.ForEach(x => x.Dispose());
                tokens.Clear();
                _cancellationTokenSource.Dispose();
                return _.Result;
            });
        }


        #region EcogPrototype Taken methods

        private void CurrentProject_EntityAdded(object sender, EntityEventArgs e)
        {
            // Assumes the event args are ProjectEventArgs. It resolves the serial number through
            // the project's concordance and only reacts when the entity is a point cloud region.
            if (((IProjectInternals)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber) is IPointCloudRegion)
            {
                _eCogTool.ClearEcogPointClouds();
                // With the hash reset, the next Extract whose hash is not 0 reloads the clouds.
                _visiblePointsHash = 0;
            }
        }

        [SuppressMessage("Style", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
        public ExtractGeometryCreatedShapesResult SaveExtractionResults(double confidence)
        {
            // Returns null when no successful extraction is pending. CreateShapes already discards
            // the preview, so the second discard here only clears state again.
            if (_updatableResult.Success())
            {
                var result = CreateShapes(confidence);
                DiscardPreviewResults();
                return result;
            }
            return null;
        }

        public void DiscardPreviewResults()
        {
            _temporaryObjectsViewer?.Clear();
            _temporaryObjectsViewer?.RefreshViews();
            _updatableResult = null;
            _options = null;
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary> Will return null if initialization fails </summary>
        private static ECognitionApi CreateECognitionApi()
        {
            return ECognitionApi.Instance;
        }

        /// <summary>
        /// Each step tolerates a null engine. Nulling the field lets the ECogEngine property
        /// reinitialize on next use.
        /// </summary>
        private void ShutdownRuleSetEngine()
        {
            _eCogEngine?.CancelAnalysis();
            _eCogEngine?.CloseProject();
            _eCogEngine?.Dispose();
            _eCogEngine = null;
        }

        private void LoadRuleSet()
        {
            EcogRulesetTool.LoadRuleSet(ECogEngine, _ruleSetPath);
        }

        public void StopExtraction()
        {
            // Cancels the task token and the running eCognition analysis. Going through the
            // ECogEngine property creates the engine if none exists.
            _cancellationTokenSource?.Cancel();
            ECogEngine.CancelAnalysis();
            _cancellationTokenSource?.Dispose();
        }


        /// <summary>
        /// For a single-location extraction, PostExtractionAction decides what happens next. None
        /// returns the raw result, DrawPreview renders it, and CreateShapes commits it at threshold
        /// 0. Area extractions, and failed ones, fall through to draw every feature above
        /// InitialConfidence. UpdateConfidenceThresholdCore returns early when there is no success.
        /// </summary>
        private IExtractGeometryResult Extraction(ExtractGeometryOptions extractGeometryOptions)
        {
            _options = extractGeometryOptions;

            _updatableResult = ExtractionCore((ExtractGeometryOptions)extractGeometryOptions);


            if (_updatableResult.Success())
            {
                if (_options.ExtractionType == ExtractGeometryOptions.ExtractionMethod.Single)
                {
                    switch (((ExtractGeometryOptions)extractGeometryOptions).PostExtractionAction)
                    {
                        case ExtractGeometryOptions.ResultAction.None:
                            break; //explicit do nothing
                        case ExtractGeometryOptions.ResultAction.DrawPreview:
                            AddPreviewGeometry();
                            return _updatableResult;
                        case ExtractGeometryOptions.ResultAction.CreateShapes:
                            return CreateShapes(0);
                    }
                    return _updatableResult;
                }
            }

            UpdateConfidenceThresholdCore(_options.InitialConfidence);

            return _updatableResult;
        }
        /// <summary>
        /// Returns null when the footprint shape has no points. Returns a result carrying only a
        /// message when Analyze throws an ECognitionException. Otherwise it returns one feature per
        /// reported position, with confidences normalized so the highest is 1.
        /// </summary>
        private ExtractGeometryResult ExtractionCore(ExtractGeometryOptions a)
        {
            // initialize engine and prepare feedback parameters
            var updatedResult = default(ExtractGeometryResult);
            // Plain flag written by the analysis thread and polled by this thread. updatedResult
            // is assigned before it is set true.
            var updatedResultIsReady = false; // a little locking for intern thread


            var baseShape = ShapeExtractionUtils.GetShapePolySeg(this._project, a.ShapeSerialNumber);
            var baseShapePts = baseShape?.Point3Ds().ToList();

            // Area bounds are only read in Multiple mode, where they become the $xArea/$yArea
            // constraint arrays.
            var areaBounds = ShapeExtractionUtils.GetShapePolySeg(this._project, a.AreaShapeSerialNumber)?.Point3Ds().ToList();

            // check arguments
            if (baseShapePts == null || !baseShapePts.Any())
            {
                return null;
            }

            CYRAREX_ProgressBar.Title = StringTable.ExtractGeometry_CommandCaption;
            CYRAREX_ProgressBar.SetProgress(0);
            CYRAREX_ProgressBar.Enabled = true;
            // Reset so the polling loop starts from 0 instead of the previous run's final value.
            ECogEngine.SetRuleSetVariable("$completeness", 0.0); // monitors the percentage of the work that is done

            if (a.ExtractionType == ExtractGeometryOptions.ExtractionMethod.Single)
            {
                // Single mode passes one extraction location as one-element arrays.
                this.ECogEngine.SetRuleSetVariable("$xExtr", new[] { a.Location.X });
                this.ECogEngine.SetRuleSetVariable("$yExtr", new[] { a.Location.Y });
            }
            else
            {
                // set extraction area constraints (bbox)
                this.ECogEngine.SetRuleSetVariable("$xArea", areaBounds.Select(x => x.X).ToArray());
                this.ECogEngine.SetRuleSetVariable("$yArea", areaBounds.Select(x => x.Y).ToArray());
            }

            // set vectorized shape footprint points
            this.ECogEngine.SetRuleSetVariable("$xMarkFootPrint", baseShapePts.Select(x => x.X).ToArray());
            this.ECogEngine.SetRuleSetVariable("$yMarkFootPrint", baseShapePts.Select(x => x.Y).ToArray());

            // set extraction parameters
            this.ECogEngine.SetRuleSetVariable("$intensityThreshold", (double)a.IntensityThreshold);
            // The same rotation flag is written to two rule-set variables.
            this.ECogEngine.SetRuleSetVariable("$allowRotation", a.AllowRotation ? 1.0 : 0.0);
            this.ECogEngine.SetRuleSetVariable("$rotationEnabled", a.AllowRotation ? 1.0 : 0.0);
            this.ECogEngine.SetRuleSetVariable("$includeMirrored", a.IncludeMirroredShapes ? 1.0 : 0.0);

            // Analyze blocks, so it runs on its own thread while this thread loops, updating the
            // progress bar.
            var extractionThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    this.ECogEngine.Analyze(
                        (IProject)this._project, // have to cast because shapefile library has a reference to VSS
                        DefaultRuleSetPath,
                        true);
                }
                catch (ECognitionException cex)
                {
                    var result = new ExtractGeometryResult();
                    // A message starting with this prefix leaves Message unset. Any other
                    // ECognitionException text is wrapped into a "Feature Extraction failed"
                    // message.
                    if (!cex.Message.StartsWith("ECOG_FAILED_TO_INITIALIZE_PMAP_CONNECTION")
                        && !cex.Message.StartsWith("ECOG_FAILED_TO_INITIALIZE_PMAP_CONNECTION"))
                    {
                        var message = $"Feature Extraction failed. {cex.Message}";
                        if (!string.IsNullOrEmpty(message))
                            result.Message = message;
                    }
                    updatedResult = result;
                }
                // Set after both the success path and the caught-exception path, which ends the
                // polling loop.
                updatedResultIsReady = true;
            }));
            extractionThread.Start();

            // this only works if the progress bar is in seperate thread, so its updated while
            // this thread is blocked. another option is to make the p-bar modal.
            while (!updatedResultIsReady)
            {
                Thread.Sleep(MillisecondsTillNextProgressBarUpdate);
                CYRAREX_ProgressBar.SetProgress((int)this.ECogEngine.GetRuleSetVariable_Double("$completeness"));
            }

            CYRAREX_ProgressBar.Title = string.Empty;
            CYRAREX_ProgressBar.Enabled = false;

            // handle exceptions
            if (updatedResult is not null) return updatedResult;

            updatedResult = new ExtractGeometryResult();

            // get result features
            var positions = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$xBBFeature");
            var yPositions = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$yBBFeature");
            var zPositions = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$zBBFeature");
            var rotations = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$rotation");
            var confidences = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$confidence");
            var mirrors = this.ECogEngine.GetRuleSetVariable_ArrayDouble("$isMirror");

            List<Point3D> mirroredPts = null;
            if (a.IncludeMirroredShapes)
            {
                // A mirrored copy of the footprint is built only when mirrors are requested and at
                // least one feature is flagged 1. Flagged features share this one list.
                if (mirrors.Any(m => m == 1))
                {
                    // create a mirrored shape if needed
                    var mirrored = (PolySeg)baseShape.Clone();
                    mirrored.Mirror();
                    mirroredPts = mirrored.Point3Ds().ToList();
                }
            }

            if (confidences.Any())
            {
                // create result structure containing shape (confidence, footprintpts, location)
                var max = 0.0;

                // Runs only when confidences is non-empty. With no confidences the result has no
                // features.
                for (var i = 0; i < positions.Length; i++)
                {
                    var f = new ExtractGeometryFeature();

                    f.FirstPt = new Point3D(positions[i], yPositions[i], zPositions[i]);
                    // Rotation from the engine is ignored unless rotation is allowed, so
                    // BuildTransformation then only translates.
                    f.Rotation = a.AllowRotation ? rotations[i] : 0;

                    f.Confidence = confidences[i];


                    if (a.IncludeMirroredShapes)
                    {
                        f.Mirrored = mirrors[i] == 1;
                        f.ShapePoints = f.Mirrored ? mirroredPts : baseShapePts;
                    }
                    else
                    {
                        f.Mirrored = false;
                        f.ShapePoints = baseShapePts;
                    }

                    // The transform maps the footprint's first point, raised to the feature's Z,
                    // onto the feature's position, then rotates about that position.
                    f.Transformation = BuildTransformation(new Point3D(f.ShapePoints.First().X,
                        f.ShapePoints.First().Y,
                        f.FirstPt.Z),
                        f.FirstPt,
                        f.Rotation);


                    if (f.Confidence > max)
                        max = f.Confidence;

                    updatedResult.Features.Add(f);
                }
                // Normalizes against the best match. For example, confidences 0.2 and 0.5 give max
                // 0.5 and normCoef 2, so they become 0.4 and 1.0. Thresholds elsewhere therefore
                // compare against these relative values.
                var normCoef = 1 / max;

                foreach (var f in updatedResult.Features)
                {
                    f.Confidence = f.Confidence * normCoef;
                }
            }


            return updatedResult;
        }

        /// <summary>
        /// Does nothing until an extraction result exists. Otherwise it redraws the previews that
        /// meet the new threshold.
        /// </summary>
        public void UpdateConfidenceThreshold(double confidence)
        {
            if (_updatableResult is null)
                return;

            this.UpdateConfidenceThresholdCore(confidence);
        }
        /// <summary> Call after <see cref="ExtractionCore"/> in synchronous mode if the results are to be saved as shapes </summary>
        private ExtractGeometryCreatedShapesResult CreateShapes(double confidence)
        {
            // Only a successful result is turned into shapes. Creation happens inside a
            // transaction, and the preview is cleared once it is committed.
            if (!_updatableResult.Success())
                return null;


            ExtractGeometryCreatedShapesResult result;
            using (ITransactMethodCall t = _project.TransactionManager.StartTransaction()) {
                result = this.AddToModel(confidence);
                t.Commit();
            }
            _project.TransactionManager.AddEndMark(CommandGranularity.IdleMouseEvent);

            this.DiscardPreviewResults();

            return result;
        }

        private ExtractGeometryCreatedShapesResult AddToModel(double confidence) {

            // Returns null when the project has no WorldView container, before any transaction
            // marks are added.
            var worldView = _project.GetMemberContainer(MandatoryContainers.Worldview) as WorldView;


            var result = new ExtractGeometryCreatedShapesResult();
            if (worldView == null)
                return null;

            result.ShapeSerials = new List<uint>(_updatableResult.Count);


            _project.TransactionManager.AddBeginMark(CommandGranularity.IdleMouseEvent, "Extract Geometry Results");
            using (ITransactMethodCall t = _project.TransactionManager.StartTransaction())
            {
                // Single Shape Extraction
                if (_options.ExtractionType == ExtractGeometryOptions.ExtractionMethod.Single && _updatableResult.FxSuccess)
                    result.ShapeSerials.Add(this.AddFeatureLinestring(worldView, _updatableResult.Features.Single()));
                else
                    _updatableResult.Features.Where(a => a.Confidence >= confidence).ForEach(a => result.ShapeSerials.Add(AddFeatureLinestring(worldView, a)));
                t.Commit();
            }
            _project.TransactionManager.AddEndMark(CommandGranularity.IdleMouseEvent);

            return result;
        }

        private uint AddFeatureLinestring(WorldView worldView, IExtractGeometryFeature feature) {
            var pline = new PolySeg();
            // Flattens the footprint to the feature's Z, then moves and rotates it with the
            // feature's transform. The same construction is used for the preview drawings.
            pline.Add(feature.ShapePoints.Select(a => new Point3D(a.X, a.Y, feature.FirstPt.Z)).ToList());
            pline.Transform(feature.Transformation);
            var shape = worldView.Add<Linestring>();
            // Uses the layer currently in the options, so a prior UpdateLayerSelection call
            // changes where new shapes land.
            shape.Layer = _options.LayerSerial;
            shape.Append(pline);
            return shape.SerialNumber;
        }

        /// <param name="a">Location/Rotation of original extraction shape</param>
        /// <param name="b">Location/Rotation of the extraction result</param>
        /// <returns>MatrixD to Transform the shape to Location B</returns>
        private static Matrix4D BuildTransformation(Point3D a, Point3D b, double rotation)
        {
            // The first matrix translates from a to b with no rotation and unit scale.
            var t = Matrix4D.BuildTransformMatrix(a, b, 0, 1, 1, 1);
            // Rotations under 1 degree in magnitude are dropped. A value such as 90 is treated as
            // degrees and converted to PI/2 radians for a rotation about b.
            if (Math.Abs(rotation) >= 1)
                t *= Matrix4D.BuildTransformMatrix(b, b, Math.PI * rotation / 180, 1, 1, 1);
            return t;
        }


        #endregion

        #region Methods for displaying map view markers

        /// <summary> displays a marker at some point </summary>
        /// <param name="point"> 3D point in the Project Coordinate System to display </param>
        /// <param name="color"> Color of the point marker </param>
        public void DrawPointMarker(Point3D point, Color color)
        {
            // Clears any previous marker before adding the new point, so only one marker is shown
            // at a time.
            _temporaryObjectsViewer?.AddTransientGraphics();
            _temporaryObjectsViewer?.Clear(); // this removes old rendered feature.

            _temporaryObjectsViewer?.AddPoint(point, 5.0, color, 4); // this will render point at renderingPointAt property.
            _temporaryObjectsViewer?.RefreshViews(); // this will trigger update of view.
        }

        private void AddPreviewGeometry() // Preview should always display max(1) feature
        {
            if (!_updatableResult.Success()) return;

            // RenderPreviewFeature clears the viewer before each add, so with several features
            // only the last one stays drawn.
            _updatableResult.Features.ForEach(RenderPreviewFeature);
        }

        private void UpdateConfidenceThresholdCore(double confidence)
        {

            // Unlike RenderPreviewFeature, it clears once and then adds every passing feature, so
            // all features meeting the threshold stay visible together in magenta.
            if (!_updatableResult.Success()) return;

            _temporaryObjectsViewer?.Clear();

            _updatableResult.Features.ForEach(feature =>
            {
                // Compares against normalized confidences, so a threshold of 1 keeps only the
                // best-scoring features.
                if (feature.Confidence >= confidence)
                {
                    var pline = new PolySeg();
                    pline.Add(feature.ShapePoints.Select(a => new Point3D(a.X, a.Y, feature.FirstPt.Z)).ToList());
                    pline.Transform(feature.Transformation);
                    _temporaryObjectsViewer?.AddTransientGraphics();
                    _temporaryObjectsViewer?.AddPolySeg(pline, null, Color.Magenta, 4);
                }
            });
            _temporaryObjectsViewer?.RefreshViews();
        }


        /// <summary>
        /// Called mid-session to update the layer used when creating new line objects
        /// </summary>
        public void UpdateLayerSelection(uint newSerial) => _options.LayerSerial = newSerial;

        /// <summary>
        /// Draws one feature's transformed footprint as the only preview graphic, replacing
        /// whatever was shown.
        /// </summary>
        private void RenderPreviewFeature(IExtractGeometryFeature feature)
        {
            var pline = new PolySeg();
            pline.Add(feature.ShapePoints.Select(a => new Point3D(a.X, a.Y, feature.FirstPt.Z)).ToList());
            pline.Transform(feature.Transformation);
            _temporaryObjectsViewer?.AddTransientGraphics();
            _temporaryObjectsViewer?.Clear(); // this removes old rendered feature.
            _temporaryObjectsViewer?.AddPolySeg(pline, null, Color.Magenta, 4);
            _temporaryObjectsViewer?.RefreshViews();
        }

        #endregion


    }
}
