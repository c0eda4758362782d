using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sdk.Interfaces.Extraction;
using Brimeto.Sde;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Streams.VCEA;
using Brimeto.Vce.Utils.Serializers;
using Brimeto.Vce.Utils.Serializers.Json;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.Tools.Shape.Export;
using Brimeto.Vce.Tools.Shapes.AttributeHolder;
using AttributeSchema = Brimeto.Vce.Tools.Shape.Export.AttributeSchema;
using Brimeto.Vce.UI.Dialogs.Forms.Base;

namespace Brimeto.Vce.FeatureExtraction
{
	/// <summary>
	/// The pavement condition inspection engine, responsible for:
	/// 
	///     1. Accessing the data (point clouds, lanes, etc.) from the project.
	/// 
    ///     2. Using the eCognition libraries to construct blocks and sample units 
    ///        from the original data and perform the required analyses.
    ///     
    ///     3. Packing the results of the analyses and returning them to the user.
	/// </summary>
	public partial class PavementConditionInspection : IDisposable
	{
		/// <summary>
		/// Performs the pavement condition inspection analyses over the data from the project.
		/// </summary>
		/// <param name="options">The options for the inspection.</param>
        private void PerformAnalysis(PavementConditionInspectionOptions options)
        {
            Dictionary<(string, string), Cloud> clouds = new Dictionary<(string, string), Cloud>
            {
                {(Constants.Filters.ProcessedPointCloud, null), options.Cloud}
            };

			(double minX, double minY, double maxX, double maxY) = extractionTools.GetMinMaxXY(options.Lanes.ToList(), (double) options.MaxDistanceFromTrajectory * 2);

			int tileCount = (int)Math.Ceiling(maxX-minX),
				tileSize  = (int)Math.Ceiling(maxY-minY);

            Engine.CloseProject();

            // Free up the memory, cause unnecessary.
            eCogTool.ClearEcogPointClouds();
            eCogTool.AddEcogPointCloud(Engine, project, clouds, false, false);

			// Create a ProjectSet for the analysis.
			Engine.CreateProjectSetSize(minX, minY, 1, tileCount, tileSize);

            // Add the project to the Ecognition library.
            AddProjectToEcog(options);
            CYRAREX_ProgressBar.SetProgress(2);
         
			// Add lanes to the analysis, to remove them from the rest of the processing.
			if (options.Lanes.Any())
			{
                ECognitionApi.VectorLayer laneLayer = Engine.CreateVectorLayer(LayerVectors, ECognitionApi.VectorType.Polyline, null);

                // add lane segments to the vector layer for later processing
                foreach (var seg in options.Lanes)
                {
                    ECognitionApi.ECogPoint[] lanePoints = seg.Point3Ds()
                        .Select(pt => new ECognitionApi.ECogPoint { X = pt.X, Y = pt.Y })
                        .ToArray();

                    laneLayer.AddVector(lanePoints, null, null);
                }
            }

			// First of all, if analysis is per block size, then create those units.
			// Regardless, if not analysing per block, use a single block covering the whole project (can't be 0).
			double blockSize = options.AnalyzePerBlock ? options.BlockSize : 100000;

            Engine.SetRuleSetVariable(BlockSizeVariableName, blockSize);
            Engine.SetRuleSetVariable(SuUnitAreaVariableName, options.SampleUnitArea);
            Engine.SetRuleSetVariable(LaneBufferMetresVariableName, options.MaxDistanceFromTrajectory);

            Engine.Analyze(project, LaneRulesetPath, true);

			CYRAREX_ProgressBar.SetProgress(5);
		}

        /// <summary>
        /// Gets the eCognition environment.
        /// </summary>
        private static ECognitionApi GetECognitionApi()
        {
            return ECognitionApi.Instance;
        }

        /// <summary>
        /// Closes the project, stops the analysis, all actions performed by eCognition.
        /// </summary>
        private void OverthrowGreatEcogTitan()
		{
			eCognitionApi?.CancelAnalysis();
			eCognitionApi?.CloseProject();
            eCognitionApi?.Dispose();

			eCognitionApi = null;
		}

        /// <summary>
        /// Loads the rule set used for the analysis.
        /// </summary>
        private void LoadRuleSet()
        {
            EcogRulesetTool.LoadRuleSet(Engine, ruleSetPath, false);
        }

        /// <summary>
        /// Maps the attribute names of <paramref name="vectorLayer"/> to their indexes, ensuring
        /// that all the <paramref name="requiredNames"/> are present.
        /// </summary>
        private Dictionary<string, int> SafelyGetNamesAndIndexes(ECognitionApi.VectorLayer vectorLayer, IEnumerable<string> requiredNames)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();

            for (int i = 0; i < vectorLayer.GetAttributeCount(); i++)
            {
                string name = vectorLayer.GetAttributeName(i);
                result[name] = i;
            }

            foreach (string requiredName in requiredNames)
            {
                if (!result.ContainsKey(requiredName))
                    throw new ECognitionException($"{vectorLayer.LayerName} doesn't have the attribute \"{requiredName}\".");
            }

            return result;
        }

		/// <summary>
		/// Parses the block <paramref name="vectorLayer"/> taken from eCognition and return
		/// blocks containing a pavement condition inspection job sample units.
		/// </summary>
		/// <param name="vectorLayer">The vector layer containing the pavement analysis  job blocks.</param>
		/// <returns>A list of job blocks.</returns>
        private List<Block> ParseBlocks(ECognitionApi.VectorLayer vectorLayer)
        {
            int blockCount = vectorLayer.GetVectorCount();
            List<Block> result = new List<Block>(blockCount);

            if (blockCount == 0)
                return result;

            IDictionary<string, int> fieldIndexes = SafelyGetNamesAndIndexes(vectorLayer, new[] { BlockStartRow, BlockEndRow, BlockLength });
            if (vectorLayer.LayerType != ECognitionApi.VectorType.Polygon2D)
                throw new ECognitionException($"{vectorLayer.LayerName} isn't a polygon layer. It can't have sample units.");

            for (int i = 0; i < blockCount; i++)
            {

                // Recall that a sample unit is a mere polygon, with some attributes, while a job block
                // is a sample unit with the changing "attributes"/properties start and end rows and widths.
                ECognitionApi.VectorPolygon polygon = vectorLayer.GetVector(i) as ECognitionApi.VectorPolygon;
                ECognitionApi.ECogPoint[] ecogPoints = polygon.GetPoints();
                List<Point3D> points = ecogPoints.Select(pt => new Point3D(pt.X, pt.Y, pt.Z)).ToList();

                int startRow = (int)polygon.GetAttributeDouble(fieldIndexes[BlockStartRow]);
                int endRow = (int)polygon.GetAttributeDouble(fieldIndexes[BlockEndRow]);
                double blockLength = (polygon.GetAttributeDouble(fieldIndexes[BlockLength]));
                result.Add(new Block(points, startRow, endRow, blockLength));
            }

            return result;
        }

		/// <summary>
		/// Parses the <paramref name="vectorLayer"/>, taken from eCognition, containing
		/// the pavement analysis sample units.
		/// </summary>
		/// <param name="vectorLayer">The vector layer containing the sample units.</param>
		/// <param name="blockId">The block that these sample units are under.</param>
		/// <param name="neighbourSUs">
		/// The neighbouring sample units, used to select the collideable geometry kept for each sample unit.
		/// </param>
		/// <returns>A list of all sample units for that block.</returns>
        private List<SampleUnit> ParseSampleUnits(ECognitionApi.VectorLayer vectorLayer, uint blockId, List<PolySeg> neighbourSUs)
        {
			int suCount;
            List<SampleUnit> result;

            List<Point3D> convertedCollideableGeometry;

			suCount = vectorLayer.GetVectorCount();
			result = new List<SampleUnit>(suCount);

			if (suCount == 0)
				return result;

            System.Collections.Generic.Dictionary<string, int> fieldIndexes = SafelyGetNamesAndIndexes(vectorLayer, new[] { IdPrefix, PciPercent });

            List<Point3D> allCollideableGeometry = ParseCollideableGeometry(Engine.GetVectorLayer(LaneIberVectors, null));
            convertedCollideableGeometry = new List<Point3D>();

			if (neighbourSUs.Count > 0)
				convertedCollideableGeometry.AddRange(allCollideableGeometry.Where(pt => IsWithinNeighbourSampleUnits(pt, neighbourSUs)));
			else
				convertedCollideableGeometry = allCollideableGeometry;

            if (vectorLayer.LayerType != ECognitionApi.VectorType.Polygon2D)
                throw new ECognitionException($"{vectorLayer.LayerName} isn't a polygon layer. It can't have a block.");

            // Each sample unit is a polygon with some attribute data.
            for (int i = 0; i < suCount; i++)
            {
                ECognitionApi.VectorPolygon polygon = vectorLayer.GetVector(i) as ECognitionApi.VectorPolygon;

                ECognitionApi.ECogPoint[] ecogPoints = polygon.GetPoints();
                List<Point3D> points = ecogPoints.Select(pt => new Point3D(pt.X, pt.Y, pt.Z)).ToList();

                int id = (int)polygon.GetAttributeDouble(fieldIndexes[IdPrefix]);
                double pci = polygon.GetAttributeDouble(fieldIndexes[PciPercent]);
                result.Add(new SampleUnit(points, id, pci, convertedCollideableGeometry, blockId));
            }

            return result;
        }

		/// <summary>
		/// Parses the <paramref name="vectorLayer"/> of the pavement inspection engine, containing
		/// the pavement deteriorations.
		/// </summary>
		/// <param name="vectorLayer">
		/// The vector layer taken from the eCognition environment and containing
		/// the deteriorations in the lane.
		/// </param>
		/// <returns>A list of the analyzed deteriorations.</returns>
        private List<BaseTemporaryPciCondition> ParseDeteriorations(ECognitionApi.VectorLayer vectorLayer)
        {
            int blockCount = vectorLayer.GetVectorCount();
            List<BaseTemporaryPciCondition> result = new List<BaseTemporaryPciCondition>(blockCount);

            if (blockCount == 0)
                return result;

            IDictionary<string, int> fieldIndexes = SafelyGetNamesAndIndexes(vectorLayer, new[] { Area, Deduct, Perimeter, Classification, ClassificationUnitIndex,
                OrientationDegs, SeverityType });
            if (vectorLayer.LayerType != ECognitionApi.VectorType.Polygon2D)
                throw new ECognitionException($"{vectorLayer.LayerName} isn't a polygon layer. It can't have deterioration.");

            for (int i = 0; i < blockCount; i++)
            {
                ECognitionApi.VectorPolygon deterioration = vectorLayer.GetVector(i) as ECognitionApi.VectorPolygon;

                ECognitionApi.ECogPoint[] ecogPoints = deterioration.GetPoints();
                List<Point3D> points = ecogPoints.Select(p => new Point3D(p.X, p.Y, p.Z)).ToList();

                double area = deterioration.GetAttributeDouble(fieldIndexes[Area]);
                double perimeter = deterioration.GetAttributeDouble(fieldIndexes[Perimeter]);
                double depth = deterioration.GetAttributeDouble(fieldIndexes[Deduct]);

                PciClassificationType classification = GetPciClassification(deterioration.GetAttributeText(fieldIndexes[Classification]));
                int classificationUnitId = (int)deterioration.GetAttributeDouble(fieldIndexes[ClassificationUnitIndex]);
                int orientation = (int)deterioration.GetAttributeDouble(fieldIndexes[OrientationDegs]);
                double redundantArea = deterioration.GetAttributeDouble(fieldIndexes[SeverityType]) * area;

                result.Add(new TemporaryPciCondition(classificationUnitId, orientation, area, perimeter, redundantArea,
                    Math.Abs(depth), points, classification));
            }

            return result;
        }
    }
}
