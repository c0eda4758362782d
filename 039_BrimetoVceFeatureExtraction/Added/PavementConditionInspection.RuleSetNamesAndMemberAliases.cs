// The rule set's names and what the pavement condition inspection's other files call under other names. Its eight files are one
// class in several versions: a later file calls an earlier file's member under another name, which here forwards to that member.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.eCog.API;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class PavementConditionInspection
    {
        // The names of the rule set's layers, variables and attributes the analysis reads and writes (its rule set is not in the repo;
        // each name is its member's name).
        private const string LaneRulesetPath = "LaneRulesetPath";
        private const string LayerVectors = "LayerVectors";
        private const string LaneIberVectors = "LaneIberVectors";
        private const string BlockSizeVariableName = "BlockSizeVariableName";
        private const string SuUnitAreaVariableName = "SuUnitAreaVariableName";
        private const string LaneBufferMetresVariableName = "LaneBufferMetresVariableName";
        private const string BlockStartRow = "BlockStartRow";
        private const string BlockEndRow = "BlockEndRow";
        private const string BlockLength = "BlockLength";
        private const string IdPrefix = "IdPrefix";
        private const string PciPercent = "PciPercent";
        private const string Area = "Area";
        private const string Deduct = "Deduct";
        private const string Perimeter = "Perimeter";
        private const string Classification = "Classification";
        private const string ClassificationUnitIndex = "ClassificationUnitIndex";
        private const string OrientationDegs = "OrientationDegs";
        private const string SeverityType = "SeverityType";

        // The engine's start, rule set and end are the first analysis's (EcognitionAnalysis).
        private ECognitionApi InitializeEngine() => GetECognitionApi();

        private void LoadRulesetAndCollectionFunctions() => LoadRuleSet();

        private void ShutdownEngine() => OverthrowGreatEcogTitan();

        /// <summary>The project's PCI collection in the feature extraction container (made when there is none yet).</summary>
        private PciCollection InitializePciCollection()
            => FeatureExtractionContainer.GetUniqueInstance(project).InitializeFxCollection<PciCollection>();

        // Lane pairing is LanesAndTemporaryGraphics's: lines grouped side by side, then each group's nearest lines paired into lanes.
        private static List<List<(LaneLine lineSeg, bool isStart)>> CheckAdjacentLaneLines(List<LaneLine> lines, PolySeg trajectory)
            => FindPair(lines, trajectory);

        private static List<Lane> CreateLane(List<(LaneLine, bool)> lines) => FindLaneByDisTwoLineSeg(lines);

        // LanesAndTemporaryGraphics's line tests are PolySegMatching's: a line side by side with none of the group, the shortest gap between two lines, lines turned one way.
        private static bool TPointFind(IEnumerable<PolySeg> lines, PolySeg line, PolySeg centerLine) => IsLayerMostCenter(lines, line, centerLine);

        private static double DisLinestringToLinestring(PolySeg first, PolySeg second) => FindShortestMatchingPolyseg(first, second);

        private static void InfillLaneLinestring(IEnumerable<PolySeg> lines) => OrientPolysegs(lines);

        /// <summary>Whether the two lines run the same way (in plan).</summary>
        private static bool PolyDirIsEqual(PolySeg first, PolySeg second)
            => HorizontalDirectionNormalisedPolySeg(first).DotProduct(HorizontalDirectionNormalisedPolySeg(second)) > 0.0;

        // The readers (EcognitionAnalysis, TemporaryLayers) under the names other files call them.
        private Dictionary<string, int> GetAttributeIndexes(ECognitionApi.VectorLayer vectorLayer, IEnumerable<string> requiredNames)
            => SafelyGetNamesAndIndexes(vectorLayer, requiredNames);

        private static PciClassificationType GetPciClassification(string cognitiveType) => ParseCognitiveType(cognitiveType);

        /// <summary>Hands the project's route and manholes to the engine.</summary>
        private void AddProjectToEcog(PavementConditionInspectionOptions options)
        {
            WriteRoute(options);
            WriteManholes(options);
        }

        /// <summary>Every point of the layer's vectors.</summary>
        private static List<Point3D> ParseCollideableGeometry(ECognitionApi.VectorLayer vectorLayer)
        {
            var points = new List<Point3D>();
            for (int i = 0; i < vectorLayer.GetVectorCount(); i++)
                points.AddRange(vectorLayer.GetVector(i).GetPoints().Select(pt => new Point3D(pt.X, pt.Y, pt.Z)));
            return points;
        }

        /// <summary>Whether the point lies inside one of the neighbouring sample units (in plan).</summary>
        private static bool IsWithinNeighbourSampleUnits(Point3D point, List<PolySeg> neighbourSUs)
            => neighbourSUs.Any(su => su.PointInPolyseg(point) != Primitive.None);

        // The batched analysis (Execute, Analyze, CameraPath) over the first analysis's members.

        /// <summary>How many steps of the tiled rule set one batch's progress is split into (the bar ends at 9 * 9 + 9 = 90).</summary>
        private const int NUMBER_OF_ATTRIBUTES_CALCULATIONS = 9;

        /// <summary>The view whose graphics updates the analysis holds back: the client's.</summary>
        private Brimeto.Sdk.UI.IClientSupport viewer => clientSupport;

        /// <summary>The project the batch clouds are handed to the engine for.</summary>
        private IProject TemporaryCloud => project;

        private Task ExecuteInternal(PavementConditionInspectionOptions options, CancellationToken ct) => Analyze(options, ct);

        /// <summary>Builds the sample units' geometry: the first analysis over the whole cloud and lanes.</summary>
        private void FillInOptions(PavementConditionInspectionOptions options) => PerformAnalysis(options);

        /// <summary>The backward camera's images over the batch's sample units.</summary>
        private Task<ECognitionCameraInfo> PrepareDataBatch(PavementConditionInspectionOptions options, CancellationToken ct, List<InitialPciGeometry> sampleUnits)
            => ConvertCameraPathAsync(options.MobileMappingRun, sampleUnits.Select(su => su.Polyseg).ToList(), ct);

        /// <summary>The batch's additional data the options hold: the route and the manholes.</summary>
        private void WriteGuardRailData(PavementConditionInspectionOptions options) => AddProjectToEcog(options);

        private List<Block> ReadBlockInformation(ECognitionApi.VectorLayer vectorLayer) => ParseBlocks(vectorLayer);

        private List<SampleUnit> ReadSampleUnitInformation(ECognitionApi.VectorLayer vectorLayer, uint runSerialNumber, List<PolySeg> neighbourSUs)
            => ParseSampleUnits(vectorLayer, runSerialNumber, neighbourSUs);

        private List<BaseTemporaryPciCondition> ReadPciDetectionInformation(ECognitionApi.VectorLayer vectorLayer) => ParseDeteriorations(vectorLayer);

        private List<BaseTemporaryPciCondition> ReadPciCrackInformation(ECognitionApi.VectorLayer vectorLayer) => ReadTemporaryAgCracks(vectorLayer);

        private List<BaseTemporaryPciCondition> ReadPciFeatureInformation(ECognitionApi.VectorLayer vectorLayer) => ParseDeteriorations(vectorLayer);

        private List<InitialPciGeometry> GetInitialPciGeometries(ECognitionApi.VectorLayer vectorLayer) => ReadTemporaryGeometry(vectorLayer);

        private void WriteFeatureData(IEnumerable<InitialPciGeometry> geometries, string layerName) => WriteConditionLayer(geometries, layerName);

        private ECognitionApi.CameraInformation GetCameraInformation(MobileMappingCaptureDevice captureDevice) => ConvertCameraView(captureDevice);

        /// <summary>From the first to the last time the run is on the lanes (an empty range where it never is).</summary>
        private (TimeStamp StartTime, TimeStamp EndTime) ComputeRoadLanesRange(MobileMappingRun2 run, List<PolySeg> roadLanes)
        {
            var intervals = CalculateAnalysisInterval(run, roadLanes);
            if (intervals.Count == 0)
                return (new TimeStamp(double.PositiveInfinity), new TimeStamp(double.NegativeInfinity));
            return (intervals.First().Item1, intervals.Last().Item2);
        }
    }
}
