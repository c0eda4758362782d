using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Client;
using static Brimeto.Vce.Data.PointCloud;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Data.ScanningParameters;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.Scanning;
using Brimeto.Vce.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.SnapIn;
using static Brimeto.Vce.FeatureExtraction.Classification.DLModelFactory;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    public class DLPointCloudClassifier : IPointCloudRegionDLClassifier
    {
        private const string RULESET = @"PointCloudDL\pointcloudDL.dcp";
        private readonly IProject m_Project;
        protected static int m_ThreadSleepInterval = 500;

        public DLPointCloudClassifier(IProject project)
        {
            m_Project = project;
        }

        ECognitionApi m_eCog => ECognitionApi.Instance;
        IProject m_Proj => m_Project;
        IWorldView m_WorldView => m_Proj.GetMemberContainer(MandatoryContainers.WorldView) as IWorldView;

        /// <summary> Classifies points in a set of point cloud regions. The behavior of this function varies depending on the processing unit being used: </summary>
        /// <remarks> In CPU-only mode: The inference will be run on the set of points contained by the given set of point cloud regions. </remarks>
        /// <remarks> In GPU mode, the inference is broken up into sections, where each section contains a batchSize number of points.
        ///                                                    Thus, a single point may be classified multiple times and an arbitrary number
        ///                                                    of points might be run through inference only a single time. </remarks>
        public bool Classify(IEnumerable<IPointCloudRegion> selectedRegions, IDLClassificationModel model, Action<int> progress = null)
        {
            m_eCog.GetTFCUDAInfo(out var cudaInferenceCount, out var cudaInferenceThreshold);
            int batchSize = 1;

            if (cudaInferenceCount >= cudaInferenceThreshold)
            {
                // This means we have sufficient GPU memory to handle multi-threaded inference, the actual threshold is
                //  determined in the backend
                EcogRulesetTool.GetNvidiaGpuMemoryMB(m_eCog, out int totalMemoryMB, out int availableMemoryMB);
                batchSize = availableMemoryMB / Constants.LIMIT_MEMORY_SCALE_DIVISOR;
                batchSize = Math.Max(batchSize, 1);
            }
            else
            {
                m_eCog.SetTFCPUOnly(1);
            }

            var cloud = EcogRulesetTool.RegionsToCloud(m_Proj, selectedRegions.ToList());

            bool success;
            bool succeeded = ApplyModel(model, cloud, batchSize, progress, out success, out var failMessage, out var timeElapsed);

            if (succeeded)
                CreateNewRegions(m_Proj, model.OutputClasses, m_eCog, selectedRegions.ToList());

            return succeeded;
        }

        #region model inference
        public bool ApplyModel(IDLClassificationModel model, Cloud cloud, int batchSize, Action<int> setProgress,
            out bool canceled, out string failMessage, out TimeSpan timeElapsed)
        {
            EcogRulesetTool.LoadRuleSet(m_eCog, RULESET, true);

            m_eCog.SetRuleSetVariable(@"TF_ModelType", model.Type != DLModelType.Object ? 1 : 0);
            m_eCog.SetRuleSetVariable(@"TF_InferenceBatchLimit", batchSize);

            EcogRulesetTool.UpdateEcogPointCloud(m_eCog, m_Proj, cloud, @"PointCloudDL");

            // Clearing OutputLayer should cause the analysis to clear it since no "options" are checked
            m_eCog.SetRuleSetVariable(@"TF_NumOutputs", 0);

            m_eCog.SetRuleSetVariable(@"TF_ModelPath", model.Path);

            return RunEcogEngine(m_eCog, m_Proj, "DLPointCloudClassification", "TF_ClassificationProgress", setProgress, out canceled, out failMessage, out timeElapsed);        
        }

        public static bool RunEcogEngine(ECognitionApi eCog, IProject project,
                                 string rulesetProcessId, string progressBarName, Action<int> setProgress,
                                 out bool canceled, out string failMessage, out TimeSpan timeElapsed)
        {
            var worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as IWorldView;
            worldView.PauseGraphicsCache(true);

            var timer = Stopwatch.StartNew();

            var success = true;
            var message = string.Empty;
            var eCogCanceled = false;
            var taskDone = false;

            void eCogLengthyTask()
            {
                try
                {
                    eCog.Analyze(project, rulesetProcessId, true);
                }
                catch (ECognitionException e)
                {
                    if (e.Message.StartsWith(@"Analysis canceled by user.") ||
                        e.Message.StartsWith(@"Memory needed during processing exceeded"))
                    {
                        eCogCanceled = true;
                    }
                    else
                    {
                        message = @"Context exception: " + e.Message;
                        success = false;
                    }
                }

                taskDone = true;
            }

            eCog.SetRuleSetVariable(progressBarName, 0);
            setProgress?.Invoke(0);

            var eCogTask = new System.Threading.Tasks.Task(eCogLengthyTask);
            eCogTask.Start();
            while (!taskDone)
            {
                Thread.Sleep(m_ThreadSleepInterval);
                setProgress?.Invoke((int)eCog.GetRuleSetVariable_Double(progressBarName)); //This is the internal progress bar used by eCog in the ruleset
            }

            timer.Stop();
            timeElapsed = timer.Elapsed;

            failMessage = (success) ? String.Empty : message;

            worldView.PauseGraphicsCache(false);

            canceled = eCogCanceled;

            return success;
        }
        #endregion

        public static List<(int, int)> GetOutputClasses(ECognitionApi eCognitionApi)
        {
            int numberOfClasses = eCognitionApi.GetPointCloudNumberOfClasses(Constants.PCI_ANALYSIS_RESULTS);

            var outputClasses = new List<(int, int)>();

            for (int i = 0; i < numberOfClasses; i += 1)
            {
                outputClasses.Add((i, eCognitionApi.GetPointCloudClass(Constants.PCI_ANALYSIS_RESULTS, i)));
            }

            return outputClasses;
        }

        #region create region(s) / update region(s)

        /// <summary> Examines the resulting output of a classification/segmentation from the DL model to create the proper new
        ///       regions. Specifically:
        ///       1. Adds geometry belonging to regions specified in DLClassificationModel.OutputClasses that come directly from
        ///          the model's inference.
        ///       2. Amends existing geometry with new geometry belonging to a region. This is done when the output from the 
        ///          models inference results in the same region number as an existing region. </summary>
        /// <param name="project"> Project to which the points belong. </param>
        /// <param name="modelClasses"> List of segmentation classes that are output from the model. </param>
        public static void CreateNewRegions(IProject project, List<IDLOutputClass> modelClasses,
                                                      ECognitionApi eCognitionApi, List<IPointCloudRegion> selectedRegions)
        {
            var worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as IWorldView;
            worldView.PauseGraphicsCache(true);
            Brimeto.Vce.Data.Scanning.ScanningWorkflows.Try(project, out IPointCloudDatabase pointCloudDB);
            var classesInResults = GetOutputClasses(eCognitionApi);
            var newClouds = new List<CloudId>();
            var sdeDB = ((IExternalObjectProvider)pointCloudDB.Integration).Provide<Database>();
            var exposedPointCloudRegionContainer = ExposedPointCloudRegionContainer.GetInstance(project);

            // Regions created here per class. Could do this per point cloud instead with a few changes
            foreach (var classToCreate in modelClasses.Where(x => x.IsSelected))
            {
                // Create single (SDE) cloud with all of the class's points
                if (classesInResults.Any(a => a.Item2 == classToCreate.ModelOuputNumber))
                {
                    var firstClassNumber = classesInResults.First(a => a.Item2 == classToCreate.ModelOuputNumber).Item1;

                    Cloud firstCloud = eCognitionApi.GetPointCloudClassSDEHandle(Constants.PCI_ANALYSIS_RESULTS, pointCloudDB, firstClassNumber);

                    // Add the points of every class that was merged into this class
                    foreach (var modelToAdd in
                        modelClasses.Where(a => a.MergeToRegion == classToCreate.Number))
                    {
                        var classNumberInResults = classesInResults.First(a => a.Item2 == modelToAdd.ModelOuputNumber).Item1;
                        var otherCloud = eCognitionApi.GetPointCloudClassSDEHandle(Constants.PCI_ANALYSIS_RESULTS, pointCloudDB, classNumberInResults);
                        firstCloud = new Cloud(firstCloud, otherCloud, new SdeCloudAdditionOperator());
                    }

                    CloudId id = sdeDB.AddCloudId(firstCloud);

                    var pointCloudRegion = exposedPointCloudRegionContainer.Add();
                    pointCloudRegion.Classification = classToCreate.Number;
                    pointCloudRegion.ExternalObjectId = id.Id;
                    pointCloudRegion.Name = exposedPointCloudRegionContainer.MakeUniqueRegionName(classToCreate.Name);
                    pointCloudRegion.ColorMode = ColorMode.FlatColor;
                    pointCloudRegion.Color = classToCreate.Color;
                    newClouds.Add(id);
                }
            }

            UpdateOldRegions(pointCloudDB, sdeDB, exposedPointCloudRegionContainer, selectedRegions.Select(x => (x, true)).ToList(), newClouds);
            worldView.PauseGraphicsCache(false);
        }

        public static List<IPointCloudRegion> UpdateOldRegions(IPointCloudDatabase pcDB, Database sdeDB,
            IExposedPointCloudRegionContainer exposedPointCloudRegionContainer, IEnumerable<(IPointCloudRegion, bool)> aRegionListToUpdate, IEnumerable<CloudId> aNewClouds)
        {
            var deations = new HashSet<uint>();
            var addedRegions = new List<IPointCloudRegion>();

            //If there are no clouds at all we should not even bother
            if (!aNewClouds.Any())
            {
                return addedRegions;
            }

            // Merge all in preparation for join
            using (var newClouds = new Cloud(aNewClouds, null))
            {
                // Join function used on the select intersection of two clouds
                var subOp = new SdeCloudSubtractionOperator(null, 0);
                subOp.RecomputeBoundingBox = false;

                // If the new clouds hold no points, the regions flagged in the list are returned unchanged
                if (newClouds.PointCount == 0)
                {
                    return aRegionListToUpdate.Where(x => x.Item2).Select(x => x.Item1).ToList();
                }

                foreach ((var region, var isSelected) in aRegionListToUpdate)
                {
                    if (region.Integration.PointCount == 0)
                    {
                        deations.Add(region.SerialNumber);
                        continue;
                    }

                    //Create a new SDE cloud that is the original region
                    using (var oldCloud = new Cloud(sdeDB.GetCloudId(region.Integration.Provide<CloudId>().Id)))
                    //Subtract off the part that is within the modified region
                    using (var outerCloud = new Cloud(oldCloud, newClouds, subOp))
                    {
                        //If no points are outside of the new regions, delete the old one, otherwise make sure it says where new regions is
                        if (outerCloud.PointCount == 0)
                        {
                            deations.Add(region.SerialNumber);
                        }
                        else
                        {
                            region.ExternalObjectId = sdeDB.AddCloudId(outerCloud).Id;

                            if (isSelected)
                                addedRegions.Add(region);
                        }
                    }
                }
            }

            deations.ForEach(x => exposedPointCloudRegionContainer.Remove(x));

            return addedRegions;
        }

        public bool RunRefinements(DLModel model, Action<string, int> setProgress, out bool canceled, out (string, string) message)
        {
            var inferenceSuccess = true;
            m_WorldView.PauseGraphicsCache(true);

            var exposedPointCloudRegionContainer = ExposedPointCloudRegionContainer.GetInstance(m_Proj);
            Brimeto.Vce.Data.Scanning.ScanningWorkflows.Try(m_Proj, out IPointCloudDatabase pointCloudDB);
            var sdeDB = ((IExternalObjectProvider)pointCloudDB.Integration).Provide<Database>();

            EcogRulesetTool.LoadRuleSet(m_eCog, @"PointCloudDL\refinement\regioneRefinement.dcp", true);

            message = (string.Empty, string.Empty);

            canceled = false;
            foreach (var refinementModel in model.AvailableRefinements.Where(x => x.IsSelected))
            {
                // We need to set the merge to region for anything that was merged as a class
                // so that the refinement matches up the classes properly
                foreach(var classOutput in (from o in model.OutputClasses where o.MergeToRegion != -1 select o))
                {
                    foreach (var rulesetOutputClass in (from output2 in refinementModel.RulesetOutputs
                                                        where output2.NewRegionClass == classOutput.ModelOuputNumber select output2))
                    {
                        rulesetOutputClass.MergeToRegion = classOutput.MergeToRegion;
                    }
                }

                inferenceSuccess = RunRefinementRuleSet(refinementModel, pointCloudDB, sdeDB, 
                    exposedPointCloudRegionContainer, setProgress, out canceled, out message);
                if (inferenceSuccess is false || canceled is true)
                {
                    inferenceSuccess = false;
                    break;
                }
            }

            m_WorldView.PauseGraphicsCache(false);
            return inferenceSuccess;
        }

        /// <summary> Runs inference and processes the outputs of a single refinement model. </summary>
        bool RunRefinementRuleSet(ClassRefinement refinementModel, IPointCloudDatabase pointCloudDB, Database sdeDB,
            IExposedPointCloudRegionContainer exposedPointCloudRegionContainer, Action<string, int> setProgress, out bool canceled, out (string, string) message)
        {
            canceled = false;
            message = (string.Empty, string.Empty);

            var clouds = refinementModel.RulesetInputs
                // if Regions is not empty, we want to select the regions specified; otherwise, we want to select everything 
                // EXCEPT for the regions specified in RegionsToExclude
                .ToDictionary(
                    x => x.LayerName,
                    x => ((x.Regions is object) ? (GetPointCloudByClassification(x.Regions))
                                               : (GetAllPointsExcludingRegions(x.RegionsToExclude)), x.MergeToUnclassified));

            // Find the inputs whose cloud does not exist or holds no points
            var inputLayerStates = clouds
                .Select(x => (isMissing: x.Value.Item1.Item2 is null || x.Value.Item1.Item2.PointCount <= 0,
                              input: refinementModel.RulesetInputs.FirstOrDefault(i => i.LayerName.Equals(x.Key))))
                .Select(x => (x.isMissing, x.input.Required, x.input.Regions))
                .ToList();

            if (inputLayerStates.Any(x => x.Required && x.isMissing))
            {
                string missingClasses = string.Join(@", ", inputLayerStates.Where(x => x.Required).SelectMany(x => x.Regions).Select(x => SupportedClassDict[(ClassificationNumbers)x].Item1));
                message = ($@"{string.Format(StringTable.PointCloudDLClassification_MissingClasses, missingClasses)}", string.Format(StringTable.PointCloudDLClassification_CannotRefineCaption, refinementModel.Name));
                return false;
            }

            var nonEmptyClouds = clouds.Where(x => x.Value.Item1.Item2 is object && x.Value.Item1.Item2.PointCount > 0).ToDictionary(x => x.Key, x => x.Value.Item1.Item2);

            if (nonEmptyClouds.Count == 0)
            {
                return false;
            }

            EcogRulesetTool.AddEcogPointCloud(m_eCog, m_Proj, nonEmptyClouds, true);

            var inferenceSuccess = RunRefinementProcess(refinementModel.RulesetProcess,
                                              (progress) => setProgress.Invoke(refinementModel.Name, progress),
                                              out canceled, out var inferenceMessage);

            if (!string.IsNullOrEmpty(inferenceMessage))
                message = (inferenceMessage, StringTable.PointCloudDLClassification_CannotRefineCaption);

            if (inferenceSuccess is not true || canceled is true)
                return false;

            CreateNewRegionsForRefinement(pointCloudDB, sdeDB, exposedPointCloudRegionContainer, refinementModel, clouds);

            return true;
        }

        /// <summary> Runs a refinement process of the loaded ruleset and reports the ruleset's progress while it runs. </summary>
        bool RunRefinementProcess(string processName, Action<int> setProgress, out bool canceled, out string failMessage)
        {
            var taskCanceled = false;
            var taskFailMessage = string.Empty;
            var taskDone = false;

            void refinementTask()
            {
                try
                {
                    m_eCog.Analyze(m_Proj, processName, true);
                }
                catch (ECognitionException e)
                {
                    if (e.Message.StartsWith(@"<canceled message>") ||
                        e.Message.StartsWith(@"<second canceled message>"))
                    {
                        taskCanceled = true;
                    }
                    else
                    {
                        taskFailMessage = @"<failure prefix>" + e.Message;
                    }
                }

                taskDone = true;
            }

            m_eCog.SetRuleSetVariable(@"<progress variable>", 0);

            new System.Threading.Tasks.Task(refinementTask).Start();
            while (!taskDone)
            {
                Thread.Sleep(m_ThreadSleepInterval);
                var progress = (int)m_eCog.GetRuleSetVariable_Double(@"<progress variable>");
                setProgress.Invoke(progress);
            }

            canceled = taskCanceled;
            failMessage = taskFailMessage;

            return string.IsNullOrEmpty(taskFailMessage);
        }

        /// <summary> Occurs after refinement inference has already taken place. Creates new point cloud regions from the 
        ///           cloud outputs of the inference. Already existing regions are updated. </summary>
        void CreateNewRegionsForRefinement(IPointCloudDatabase pcDB, Database sdeDB, IExposedPointCloudRegionContainer exposedPointCloudRegionContainer, ClassRefinement refinementModel, Dictionary<string, ((List<IPointCloudRegion>, Cloud), bool)> existingRegions)
        {
            var newRegions = new List<CloudId>();

            foreach (var output in refinementModel.RulesetOutputs.Where(x => !x.MergeToRegion.HasValue))
            {
                // There's no way of checking if a layer exists before getting a SdeHandle from the layer,
                // so we use a try-catch
                var numberOfLayers = 0;

                try
                {
                    numberOfLayers = m_eCog.GetPointCloudNumberOfClasses(output.LayerName);
                }
                catch (ECognitionException) { }

                if (numberOfLayers > 0)
                {
                    var aggregateResult = m_eCog.GetPointCloudClassSDEHandle(output.LayerName, pcDB, 0);

                    // adds all the Clouds of the same output LayerName together into one Cloud and uses it to set the new region's ExternalObjectId
                    foreach (var mergeCloudResult in refinementModel.RulesetOutputs.Where(output2 => output2.MergeToRegion == output.NewRegionClass))
                    {
                        var tempHandle = m_eCog.GetPointCloudClassSDEHandle(mergeCloudResult.LayerName, pcDB, 0);
                        aggregateResult = new Cloud(aggregateResult, tempHandle, new SdeCloudAdditionOperator());
                    }

                    var id = sdeDB.AddCloudId(aggregateResult);

                    var pointCloudRegion = exposedPointCloudRegionContainer.Add();
                    pointCloudRegion.Classification = output.NewRegionClass;
                    pointCloudRegion.ExternalObjectId = id.Id;
                    pointCloudRegion.Name = exposedPointCloudRegionContainer.MakeUniqueRegionName(output.NewRegionName);
                    pointCloudRegion.ColorMode = ColorMode.FlatColor;
                    pointCloudRegion.Color = existingRegions[output.LayerName].Item1.Item1.First().Color;
                    newRegions.Add(id);
                }
            }

            // If no new regions were created, no point chopping the old up
            if (newRegions.Count == 0)
                return;

            var regionsToUpdate = existingRegions.SelectMany(x => x.Value.Item1.Item1.Select(y => (y, x.Value.Item2))).ToList();

            var regionsToDelete = UpdateOldRegions(pcDB, sdeDB, 
                                                   exposedPointCloudRegionContainer,
                                                   regionsToUpdate,
                                                   newRegions);

            // The remaining points of the regions flagged to merge into unclassified are moved there
            // and the regions themselves are removed

            if (regionsToDelete.Count > 0)
            {
                var unclassifiedRegion = CreateUnclassifiedRegion(exposedPointCloudRegionContainer);

                foreach( var region in regionsToDelete)
                {
                    unclassifiedRegion.ExternalObjectId = pcDB.Integration.CloudAdd(unclassifiedRegion.Integration.Provide<CloudId>().Id, region.Integration.Provide<CloudId>().Id);
                    exposedPointCloudRegionContainer.Remove(region.SerialNumber);
                }
            }
        }

        public (List<IPointCloudRegion> RegionList, Cloud Cloud) GetPointCloudByClassification(int[] classIds, bool allowEmpty = false)
        {
            var regionList = EcogRulesetTool.GetPointCloudRegionsByClassNumber(m_Proj, classIds, allowEmpty);

            // Case empty regionList is valid but a cloud can not be created
            if (regionList.Count <= 0)
                return (regionList, null);

            var pointCloud = EcogRulesetTool.RegionsToCloud(m_Proj, regionList);
            return (regionList, pointCloud);
        }

        public (List<IPointCloudRegion> RegionList, Cloud Cloud) GetAllPointsExcludingRegions(int[] classIdsToExclude)
        {
            var regionList = EcogRulesetTool.GetAllPointCloudRegionsExcludingClassNumbers(m_Proj, classIdsToExclude, false);

            // Case empty regionList is valid but a cloud can not be created
            if (regionList.Count <= 0)
                return (regionList, null);

            var pointCloud = EcogRulesetTool.RegionsToCloud(m_Proj, regionList);
            return (regionList, pointCloud);
        }

        IPointCloudRegion CreateUnclassifiedRegion(IExposedPointCloudRegionContainer exposedPointCloudRegionContainer)
        {
            var region = GetPointCloudByClassification(new int[] { 1 }, true).RegionList;
            if(region.Count > 0)
            {
                return region[0];
            }

            var pointCloudRegion = exposedPointCloudRegionContainer.Add();
            pointCloudRegion.Classification = 1;
            pointCloudRegion.Name = exposedPointCloudRegionContainer.MakeUniqueRegionName(SupportedClassDict[ClassificationNumbers.Unclassified].Item1);
            pointCloudRegion.ColorMode = ColorMode.FlatColor;
            pointCloudRegion.Color = SupportedClassDict[ClassificationNumbers.Unclassified].Item2;

            return pointCloudRegion;
        }

        #endregion
    }
}
