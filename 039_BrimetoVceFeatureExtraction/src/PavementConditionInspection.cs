using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class PavementConditionInspection : IDisposable
    {
        private const string DefaultRuleSetPath = @"PCI\RoadAssessment.dcp";
        private const string GenerateGeometryRuleSetName = "PCI/GenerateGeometry";
        private const string TiledAnalysisRuleSetName = "PCI/TiledAnalysis";

        // How many 10x10m pre-process PCI blocks should be submitted per eCog analysis tile
        private const int AnalysisTileBlockSize = 1000;

        // Tolerance applied at the end of each run
        private const double PositionTimestampTolerance = 500.0;

        // Collection geometry markup layer names
        private const string CameraViewLayer = "cameraview";
        private const string PointCloudGeometryLayer = "PointCloudLayer 1";
        private const string SuLayer = "vecSU";
        private const string ClassSuLayer = "vecBlocks";
        private const string RoadLanesMapLevel = "vecRegionIIAll";

        private readonly IProject project;
        private readonly IClientSupport clientSupport;
        private readonly IeCogExtractionUtil eCogTool;
        private readonly IExtractionTools extractionTools;
        private readonly string ruleSetPath;
        private readonly Dictionary<TemporaryGraphicsLayer, List<ISnapIn>> temporaryGraphics;
        private readonly Dictionary<(uint, uint), System.Drawing.Color> colorLookup;
        private PavementConditionInspectionResult analysisResult;
        private List<BaseTemporaryPciCondition> temporaryConditions;
        private ECognitionApi eCognitionApi;

        public PavementConditionInspection(IProject project, IClientSupport clientSupport, IeCogExtractionUtil eGogTool, IExtractionTools extractionTools, string ruleSetPath = @"PCI\RoadAssessment.dcp")
        {
            this.project = project;
            this.ruleSetPath = ruleSetPath;
            this.extractionTools = extractionTools;
            eCogTool = eGogTool;
            temporaryGraphics = new Dictionary<TemporaryGraphicsLayer, List<ISnapIn>>();

            this.clientSupport = clientSupport;

            // Initialize temporary containers
            foreach (TemporaryGraphicsLayer layerType in Enum.GetValues(typeof(TemporaryGraphicsLayer)))
            {
                temporaryGraphics[layerType] = new List<ISnapIn>();
            }

            // Initialize color lookups
            colorLookup = new Dictionary<(uint, uint), System.Drawing.Color>(new EqualityResolver<uint>());
        }

        private ECognitionApi Engine
        {
            get
            {
                if (null == eCognitionApi)
                {
                    // Initialize eCognition engine
                    InitializeEngineAndRuleSet();
                }

                return eCognitionApi;
            }
        }

        public void Dispose()
        {
            eCogTool.Dispose();
            analysisResult = null;

            // END eCognition engine and shutdown the DLLs.
            ShutdownEngine();
        }

        public void InitializeEngineAndRuleSet()
        {
            // Initialize eCognition engine
            eCognitionApi = InitializeEngine();

            LoadRulesetAndCollectionFunctions();
        }

        /// <summary>
        /// Checks if the specific project serial number is the correct type that we can use
        /// </summary>
        /// <param name="project"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static bool IsEntityCorrectType(IProject project, uint serialNumber)
        {
            var snapIn = null != project ? ((IProjectInternals)project).Concordance.Lookup(serialNumber) : null;

            return snapIn is MobileMappingRun2 || snapIn is TrajectoryVersion;
        }

        public static List<Lane> GetLanesFromLaneLines(List<LaneLine> laneLines, PolySeg trajectory = null)
        {
            if (laneLines.Any(z => double.IsNaN(z.LineSeg.Envelope().Min.Z)))
            {
                // Convert to 2D geometry
                var lane_4Ds = new List<LaneLine>();

                foreach (var lane in laneLines)
                {
                    var lane_4D = new LaneLine
                    {
                        LineSeg = new PolySeg(),
                        Serial = lane.Serial
                    };

                    lane_4D.LineSeg.Add(lane.LineSeg.Point3Ds().Select(pt => new Point3D(pt.X, pt.Y)).ToList());

                    lane_4Ds.Add(lane_4D);
                }

                laneLines = lane_4Ds;
            }

            // Sort based on unique id for consistent output
            laneLines.Sort((a, b) => a.Serial.CompareTo(b.Serial));

            // Search for overlaps
            var pairs = CheckAdjacentLaneLines(laneLines, trajectory);

            return pairs.SelectMany(pair => CreateLane(pair)).ToList();
        }

        public bool BlockLabelsVisible
        {
            get { return InitializePciCollection().BlockLabelsVisible; }
        }

        /// <summary>
        /// Update Severity Values for all pavement condition types using theshold values passed in as arg
        /// </summary>
        /// <param name="thresholdValues"></param>
        public void UpdateSeverityValues(Dictionary<string, double> thresholdValues)
        {
            var result = analysisResult;

            if (result == null)
                return;

            // Loop through all Blocks
            result.Conditions.ForEach(condition =>
            {
                condition.ConditionModels.ForEach(conditionModel =>
                {
                    conditionModel.SeverityLevels.ForEach(severityLevel =>
                    {
                        severityLevel.ChildSeverityLevels.ForEach(glob =>
                        {
                            // From the updated threhsold Values, select the appropriate threshold value to compare with
                            if (thresholdValues.TryGetValue($"{(int)condition.ConditionModel}_{(int)severityLevel.SeverityLevel}", out double thresholdValue))
                            {
                                var globSize = (long)glob.UpdateSeverity(thresholdValue);
                                conditionModel.PublicPciCondition.UpdateConditionScores(globSize);
                            }
                        });
                    });
                });

                // Then update Condtion Deducts for all
                condition.UpdateBlockDeductions();
            });
        }

        /// <summary>
        /// Return an object containing eCognition rule set analysis results
        /// </summary>
        public IPavementConditionInspectionResult AnalysisResult => analysisResult;

        /// <summary>
        /// Parses eCognition cognitive type value from extracted string into discrete enum.
        /// </summary>
        /// <param name="cognitiveType"></param>
        /// <returns></returns>
        private static PciClassificationType ParseCognitiveType(string cognitiveType)
        {
            return
                cognitiveType == "SEALANT_DAMAGE" ? PciClassificationType.SealantDamage :
                cognitiveType == "LINEAR_CRACK" ? PciClassificationType.LinearCrack :
                cognitiveType == "PATCH" ? PciClassificationType.Patch :
                cognitiveType == "POTHOLE" ? PciClassificationType.Pothole :
                cognitiveType == "ALLIGATOR_CRACK" ? PciClassificationType.AlligatorCrack :
                throw new ECognitionException("The extracted type is not valid. | " + cognitiveType);
        }

        /// <summary>
        /// Parses eCognition cognitive linear crack type value from extracted string into discrete enum.
        /// </summary>
        /// <param name="cognitiveType"></param>
        /// <returns></returns>
        private static PciLinearCrackClassificationType ParseCognitiveLinearCrackType(string cognitiveType)
        {
            if (cognitiveType == "LNGTDL" || cognitiveType == "EDGC")
            {
                return PciLinearCrackClassificationType.LongitudinalCrack;
            }
            else if (cognitiveType == "TRNSC")
            {
                return PciLinearCrackClassificationType.TransverseCrack;
            }

            throw new ECognitionException("The extracted type is not valid. | " + cognitiveType);
        }

        /// <summary>
        /// Explicit camera selection, required as runs that have been collected using
        /// a car without a foward view can not be PCI analyzed without adjustment.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="run"></param>
        /// <returns></returns>
        public static MobileMappingDeviceData GetBackwardCamera(IProject project, MobileMappingRun2 run)
        {
            if (null == run)
            {
                return null;
            }

            return run.OfType<MobileMappingDeviceData>().Where(a => a.MobileMappingCaptureDevice.DataCollectionDescription.DeviceName.Contains("backward")).FirstOrDefault();
        }

        /// <summary>
        /// Converts an MM Device into a CameraInformation struct expected by the eCognition API
        /// </summary>
        /// <param name="cameraView"></param>
        /// <returns></returns>
        private ECognitionApi.CameraInformation ConvertCameraView(MobileMappingCaptureDevice cameraView)
        {
            var imageWidth = cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.CCOL);
            var imageHeight = cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.CROW);
            var pixelWidth = cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.MX) / imageWidth;
            var pixelHeight = cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.MY) / imageHeight;
            var offsetX = cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.X0) / pixelWidth;
            var offsetY = -cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.Y0) / pixelHeight;
            var focalLengthX = -cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.C) / pixelWidth;
            var focalLengthY = -cameraView.GetInternalCalibrationValue(InternalCameraCalibrationValue.C) / pixelHeight;

            return new ECognitionApi.CameraInformation
            {
                width = imageWidth,
                height = imageHeight,
                pixelSizeX = pixelWidth,
                pixelSizeY = pixelHeight,
                principalPointX = imageWidth * 1000 + offsetX,
                principalPointY = imageHeight * 1000 + offsetY,
                focalLengthX = focalLengthX,
                focalLengthY = focalLengthY,
                coordinateSystem = ECognitionApi.CameraCoordinateSystem.Brimeto,
                rotationOrder = ECognitionApi.CameraRotationOrder.Omega_Phi_Kappa
            };
        }

        /// <summary>
        /// Calculates all possible start and finish times by merging along trajectory intersections.
        /// This makes it easier to check all possible interesections with regions of interest on the collection.
        /// </summary>
        /// <param name="run"></param>
        /// <param name="roadLanes"></param>
        /// <returns></returns>
        private List<(TimeStamp, TimeStamp)> CalculateAnalysisInterval(MobileMappingRun2 run, List<PolySeg> roadLanes)
        {
            IEnumerable<PolySeg> expandedLanes = roadLanes.Select(lane => lane.Expand(2.0, out var wideLane) ? wideLane : lane);

            // Turn into regions
            var builder = new RegionBuilder();
            builder.AddRange(expandedLanes);
            builder.Build();

            var unionRegions = Region.Union(builder.Regions().ToList()).ToList();

            var timeStamps = run.ActiveTrajectoryVersion.Trajectory.TrajectoryTimeLine.Positions.Where(pos => pos.Value != null).Where(pos => unionRegions.Any(unionRegion => unionRegion.Contains(pos.Value))).Select(pos => pos.Key).ToList();

            var unionRegionTimeStamps = new List<(TimeStamp, TimeStamp)>();

            if (timeStamps.Count == 0)
            {
                return unionRegionTimeStamps;
            }

            var first = timeStamps.First();
            var last = first;

            for (int i = 1; i < timeStamps.Count; i++)
            {
                var current = timeStamps[i];

                // Merge animation requests that are close together, this will reduce the number
                // of log file lookups required by the animationService.
                if (current - last >= 0.1)
                {
                    unionRegionTimeStamps.Add((first, last));

                    first = current;
                }

                last = current;
            }

            var finish = timeStamps.Last();
            unionRegionTimeStamps.Add((first, finish));

            return unionRegionTimeStamps;
        }
    }
}
