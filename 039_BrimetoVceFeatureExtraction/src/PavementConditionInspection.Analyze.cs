/*
 * Runs pavement condition analysis over sample units in fixed-size batches, passing each batch
 * through the engine's tiled rule set and collecting what it outputs. Initial geometries come from
 * three vector layers, and the sample-unit geometries are grouped by SuId. For each batch, a lane
 * point cloud, optional snapshot images, feature data and rule-set variables go into a fresh
 * engine project, and the engine analysis then runs on a background task that the loop polls for
 * progress and cancellation. When crack detection is on, the image data for the next batch is
 * prepared on a separate task while the current batch is analysed. Blocks, sample units and
 * conditions read back from the engine's output layers are appended to the shared analysisResult
 * field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brimeto.eCog.API;
using Brimeto.eCog.Data;
using Brimeto.eCog.MessageHandling;
using Brimeto.eCog.ModuleHub;
using Brimeto.eGeometry;
using Brimeto.Sde;
using Brimeto.Sdk;
using Brimeto.Sdk.Utilities.Diagnostic;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Core.PathObjects;
using Brimeto.Sdk.Core.Services;
using Brimeto.Sdk.DisposeCollection;
using Brimeto.Sdk.FeatureExtraction;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Core.Products.Extraction;
using Brimeto.Vce.Core.ProductTypes.Extraction;
using Brimeto.Vce.Core.Types.Extraction;
using Brimeto.Vce.Core.ViewProperties.Extraction;
using Brimeto.Vce.ExportForms;
using Brimeto.Vce.Extraction.Lib.Extraction;
using Brimeto.Vce.Extraction.Lib.PavementInspection;
using Brimeto.Vce.Geometry.Points;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Triangle;
using Brimeto.Vce.Geometry.Vector;
using Brimeto.Vce.Geometry.Vertices;
using Brimeto.Vce.HdfCloud;
using Brimeto.Vce.Interfaces.LogAnalysis;
using Brimeto.Vce.Interfaces.Presenter.Extraction;
using Brimeto.Vce.Interfaces.Projects.Properties;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Lib;
using Brimeto.Vce.Lib.Extensions;
using Brimeto.Vce.Migration.StringTables;
using Brimeto.Vce.Types;
using Brimeto.Vce.Utilities;
using Project = Brimeto.Vce.ExportForms.Project;

namespace Brimeto.Vce.FeatureExtraction
{
    /// <summary>
    ///     Analysis method for detecting and analyzing pavement features
    /// </summary>
    public partial class PavementConditionInspection: IDisposable
    {
        /// <summary>
        /// Batches run strictly in order, because each step closes the previous engine project
        /// before building its own; a step's output layers must therefore be read before the next
        /// step begins. Cancellation is only acted on while the engine analysis is being polled,
        /// and afterwards through ThrowIfCancellationRequested.
        /// </summary>
        public async Task Analyze(PavementConditionInspectionOptions options, CancellationToken ct)
        {
            // The progress bar is a static shared object and is reset to 0 here, before the
            // options are filled in.
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = StringTable.PCI_Analysis_ProgressBar_Preparing_Data;
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(0);
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Enabled = true;
            DateTime start = System.DateTime.Now;

            FillInOptions(options);
            DateTime end = System.DateTime.Now;
            // Memory is logged in megabytes, using integer division of the private byte count by
            // 1024*1024.
            options.PciDebugLogger.LogMessage(string.Format(StringTable.ConsoleLog_PciAnalysis_PciGeometry,
                options.PciDebugLogger.GetLogTimeFormat(end - start),
                System.Diagnostics.Process.GetCurrentProcess().PrivateMemorySize64/(1024*1024)));

            //Query Initial Pci Geometries by Extraction Rule Set
            List<InitialPciGeometry> allPciGeometries = GetInitialPciGeometries(Engine.GetVectorLayer(Brimeto.Vce.Types.StrConstants.CpLayerName));
            // Sorting before grouping yields groups in ascending SuId order, so each batch covers
            // a contiguous run of SuIds. The indexes used by batchStart, batchEnd and the
            // neighbour lookups refer to positions in this list of groups.
            var pciGeometriesBySu = allPciGeometries.OrderBy(x => x.SuId).GroupBy(x => x.SuId).ToList();
            // Crack-seal and feature geometries are loaded once for all sample units and filtered
            // per batch by SuId inside the loop.
            List<InitialPciGeometry> allPciCrackGeometries = GetInitialPciGeometries(Engine.GetVectorLayer(Brimeto.Vce.Types.StrConstants.CrackSealLayerName));
            List<InitialPciGeometry> allPciFeatureGeometries = GetInitialPciGeometries(Engine.GetVectorLayer(Brimeto.Vce.Types.StrConstants.FeatureLayerName));

            // This is ceiling division: 250 sample units with a batch size of 100 give
            // (250+99)/100 = 3 iterations. Zero sample units give zero iterations, so the loop
            // never runs.
            int numOfIterations = (pciGeometriesBySu.Count + options.AnalysisBatchSize - 1) / options.AnalysisBatchSize;
            // percentChange is one step's share of the progress range. Progress values multiply it
            // by NUMBER_OF_ATTRIBUTES_CALCULATIONS again and add NUMBER_OF_ATTRIBUTES_CALCULATIONS
            // as an offset.
            float percentChange = 1f * NUMBER_OF_ATTRIBUTES_CALCULATIONS / numOfIterations;
            // Once set to true it is never reset, so it stays true for every later batch. That
            // drives both the colour-map rule variable and the reading of the crack and feature
            // layers.
            bool hasSnapshotImages = false;
            //Initialize Pci tasks
            Task<ECognitionCameraInfo> prepareNextRunTask = null;
            ECognitionCameraInfo stepPciData = null;
            if (options.DetectCracks)
            {
                // The first batch is prefetched before the loop. Math.Min keeps GetRange within
                // bounds when there are fewer groups than one batch.
                var stepSuList = pciGeometriesBySu.GetRange(0, Math.Min(options.AnalysisBatchSize, pciGeometriesBySu.Count)).SelectMany(list => list).ToList();
                prepareNextRunTask = Task<ECognitionCameraInfo>.Run(async () => await PrepareDataBatch(options, ct, stepSuList));
            }

            analysisResult = new PavementConditionInspectionResult();
            analysisResult.UseBlocks = options.AnalyzePerBlock;
            analysisResult.TotalSampleUnitCount = pciGeometriesBySu.Count;
            //refetch the cloud to get the correct full url
            options.Cloud = extractionTools.GetSelectedRunVisibleCloud(clientSupport, options.MobileMappingRun);
            for (int step = 0; step < numOfIterations; step++)
            {
                //Steps take time to finish, progress bar increment range needs to be limited to the step's portion out of the whole progress.
                DateTime stepStart = System.DateTime.Now;
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Format(StringTable.PCI_Analysis_ProgressBar_Analysis_Step + " ({0}/{1})", step + 1, numOfIterations);
                // This places the bar at the start of the step's share: step 0 gives
                // NUMBER_OF_ATTRIBUTES_CALCULATIONS, and step 1 adds
                // percentChange*NUMBER_OF_ATTRIBUTES_CALCULATIONS to that.
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)(step * percentChange * NUMBER_OF_ATTRIBUTES_CALCULATIONS + NUMBER_OF_ATTRIBUTES_CALCULATIONS));
                
                //Get current geometries for the step
                var batchStart = step * options.AnalysisBatchSize;
                // The last batch is truncated: with 250 groups and a batch size of 100, step 2
                // gives batchStart 200, batchEnd 250, and therefore 50 groups.
                var batchEnd = Math.Min(batchStart + options.AnalysisBatchSize, pciGeometriesBySu.Count);
                var stepSuList = pciGeometriesBySu.GetRange(batchStart, batchEnd - batchStart).SelectMany(list => list).ToList();
                // A set of this batch's SuIds filters the crack and feature geometries without
                // rescanning the batch for each item.
                var currStepSuIDs = new HashSet<int>(stepSuList.Select(s=>s.SuId));
                List<InitialPciGeometry> batchPciCrackGeometries = allPciCrackGeometries.Where(x => currStepSuIDs.Contains(x.SuId)).ToList();
                List<InitialPciGeometry> batchPciFeatureGeometries = allPciFeatureGeometries.Where(x => currStepSuIDs.Contains(x.SuId)).ToList();

                //Compute Lane Cloud
                var batchCloud = ComputeLaneCloud(stepSuList.Select(su => su.Polyseg).ToList(), options.Cloud);
                // When no lane cloud is produced, the rest of the step is skipped, including the
                // prefetch handling below. Nothing is written, analysed or added to the result for
                // that batch.
                if (batchCloud != null)
                {
                    // The main cloud sits under the default key with a null sub-key. Every cloud
                    // in this dictionary is disposed in the finally block after analysis.
                    var datasContainer = new Dictionary<(string, string), Cloud>
                    {
                        {(StrConstants.DataContainer_Default_Key, null), batchCloud }
                    };
                
                    // The previous step's project is closed before camera images are added and the
                    // new project is created further down.
                    Engine.CloseProject();

                    //Finish prepare next run's data
                    if (options.DetectCracks)
                    {
                        if (prepareNextRunTask != null)
                        {
                            // This awaits the data that was prepared during the previous step. Any
                            // exception from PrepareDataBatch surfaces here.
                            stepPciData = await prepareNextRunTask;
                        }
                        if (stepPciData != null && stepPciData.Images.Count > 0)
                        {
                            // The snapshot entry reuses batchCloud under the "PCI_Snapshot"
                            // sub-key, the same name given to AddCameraImage as the image layer.
                            datasContainer.Add((StrConstants.DataContainer_Default_Key, "PCI_Snapshot"), batchCloud);
                            Engine.AddCameraImage(stepPciData.Images.ToArray(), stepPciData.CameraInformation, null, "PCI_Snapshot");
                            hasSnapshotImages = true;
                        }

                        //Get next step execute data cloud
                        var nextStepStart = (step + 1) * options.AnalysisBatchSize;
                        var nextStepEnd = Math.Min(nextStepStart + options.AnalysisBatchSize, pciGeometriesBySu.Count);
                        // Preparation for the following batch starts only if such a batch exists.
                        // Otherwise the task is cleared so that no finished task is awaited again.
                        if (nextStepStart < pciGeometriesBySu.Count)
                        {
                            var nextStepSuList = pciGeometriesBySu.GetRange(nextStepStart, nextStepEnd - nextStepStart).SelectMany(list => list).ToList();
                            // This runs at the same time as the current step's engine analysis.
                            // Each iteration captures its own nextStepSuList.
                            prepareNextRunTask = Task<ECognitionCameraInfo>.Run(async () => await PrepareDataBatch(options, ct, nextStepSuList));
                        }
                        else
                        {
                            prepareNextRunTask = null;
                        }
                    }

                    //Get BBox
                    var cloudStoreStart = DateTime.Now;
                    // The bounding box of the batch polylines sets the origin and size of the
                    // project created below.
                    var bboxMinMaxXY = extractionTools.GetMinMaxXY(stepSuList.Select(su => su.Polyseg).ToList(), 0);

                    //Write Cloud to project
                    eCogTool.ClearEcogPointClouds();
                    eCogTool.AddEcogPointCloud(Engine, TemporaryCloud, datasContainer, false, false);

                    //Create project to add images later
                    Engine.CreateProjectSetSize(bboxMinMaxXY.minX, bboxMinMaxXY.minY, 50, (int)Math.Ceiling(bboxMinMaxXY.maxX - bboxMinMaxXY.minX), (int)Math.Ceiling(bboxMinMaxXY.maxY - bboxMinMaxXY.minY));

                    //Write additional data to HDF5
                    WriteFeatureData(stepSuList, Brimeto.Vce.Types.StrConstants.CpLayerName);
                    // Only the crack-seal and feature geometries of this batch's SuIds are
                    // written.
                    WriteFeatureData(batchPciCrackGeometries, Brimeto.Vce.Types.StrConstants.CrackSealLayerName);
                    WriteFeatureData(batchPciFeatureGeometries, Brimeto.Vce.Types.StrConstants.FeatureLayerName);
                    WriteGuardRailData(options);

                    //Write Configurable parameters to rule
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetCurrentSubRule, 0);
                    // This is 1 when any manhole point was supplied and 0 otherwise.
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetManholeStakedPoints, options.ManholePoints.Any() ? 1 : 0);
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetManholeSize, options.ManholeDiameter);
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetRenderColorMap, Convert.ToDouble(hasSnapshotImages ? 1 : 0));
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetBumpThreshold, options.HeightDepthThreshold);
                    Engine.SetRuleSetVariable(Brimeto.Vce.Types.StrConstants.RuleSetResolution, 50);
                    DateTime additionalDataEnd = DateTime.Now;

                    // The engine analysis runs on the thread pool so that this method can keep
                    // polling progress and cancellation.
                    var executeAnalysisTask = Task.Run(() => Engine.Analyze(project, TiledAnalysisRuleSetName, false));
                    while (!executeAnalysisTask.IsCompleted)
                    {
                        //Try to increase the progress bar to correct dynamic range
                        await Task.Delay(1000);
                        var currentNumberOfSubRules = (int)Engine.GetRuleSetVariable_Double(Brimeto.Vce.Types.StrConstants.RuleSetCurrentSubRule);
                        // With sub-rule count k, the bar reads step*percentChange*N +
                        // percentChange*k + N, where N is NUMBER_OF_ATTRIBUTES_CALCULATIONS. When
                        // k reaches N, the step's whole share is used up.
                        CYRAREX_ProgressBar.SetProgress((int)((step * percentChange + (percentChange / NUMBER_OF_ATTRIBUTES_CALCULATIONS) * currentNumberOfSubRules) * NUMBER_OF_ATTRIBUTES_CALCULATIONS + NUMBER_OF_ATTRIBUTES_CALCULATIONS));
                        if (ct.IsCancellationRequested)
                        {
                            // Cancellation is only requested here. The loop keeps polling until
                            // the analysis task completes, and repeats the request every second
                            // while the token stays cancelled.
                            Engine.CancelAnalysis();
                        }
                    }

                    try
                    {
                        // Wait wraps failures of the analysis task in an AggregateException. The
                        // OperationCanceledException from ThrowIfCancellationRequested is not
                        // caught by this handler.
                        executeAnalysisTask.Wait();
                        ct.ThrowIfCancellationRequested();
                    }
                    catch (AggregateException e)
                    {
                        var exceptionStage = 0;
                        try
                        {
                            // If reading the stage variable fails, the exception is ignored and
                            // the stage stays 0.
                            exceptionStage = (int)Engine.GetRuleSetVariable_Double(Brimeto.Vce.Types.StrConstants.RuleSetTag_ExceptionStage);
                        }
                        catch { }
                        // Stage 1 is turned into a specific user-facing message. Any other failure
                        // rethrows the first inner exception.
                        if (exceptionStage == 1)
                        {
                            throw new Exception(StringTable.PavementConditionInspection_Analysis_ErrorMessage_1);
                        }

                        throw e.InnerException;
                    }
                    finally
                    {
                        // The finally block runs on both success and failure, so the batch clouds
                        // are released in either case.
                        foreach (var cloud in datasContainer.Values)
                        {
                            cloud.Dispose();
                        }
                        batchCloud.Dispose();
                    }
                    var dataStoreStart = DateTime.Now;

                    //Read back Sample Unit Info for Table
                    List<Brimeto.Vce.Geometry.PolySeg.PolySeg> crossChainageGeometries = new List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
                    // Sample units just before and just after the batch are passed as
                    // cross-chainage geometries, taking the first geometry of each group. For the
                    // batch covering 200 to 250, these are group 199 and, if it exists, group 250.
                    if (batchStart > 0)
                    {
                        var firstLapSu = pciGeometriesBySu.ElementAtOrDefault(batchStart - 1).First();
                        crossChainageGeometries.Add(firstLapSu.Polyseg);
                    }

                    if (batchEnd < pciGeometriesBySu.Count)
                    {
                        var nextBatchSu = pciGeometriesBySu.ElementAtOrDefault(batchEnd).First();
                        crossChainageGeometries.Add(nextBatchSu.Polyseg);
                    }

                    // Blocks are read only when analysing per block; otherwise an empty list is
                    // added.
                    var blocks = options.AnalyzePerBlock ? ReadBlockInformation(Engine.GetVectorLayer(StrConstants.BlockLayerName)) : new List<Block>();

                    List<SampleUnit> sampleUnits = ReadSampleUnitInformation(Engine.GetVectorLayer(StrConstants.SampleUnitLayerName), options.MobileMappingRun.SerialNumber, crossChainageGeometries);
                    // These layers are read from the project built for this step, so they hold
                    // only this batch's detections.
                    List<BaseTemporaryPciCondition> conditions = ReadPciDetectionInformation(Engine.GetVectorLayer(Types.StrConstants.PciDetectionLayerName));
                    if (hasSnapshotImages)
                    {
                        // The crack and feature output layers are read only when snapshot images
                        // have been added.
                        var crackConditions = ReadPciCrackInformation(Engine.GetVectorLayer(Types.StrConstants.PciCrackLayerName));
                        var featureConditions = ReadPciFeatureInformation(Engine.GetVectorLayer(Types.StrConstants.PciFeatureLayerName));
                        conditions.AddRange(crackConditions);
                        conditions.AddRange(featureConditions);
                    }
                
                    //Add all data into result
                    analysisResult.Blocks.AddRange(blocks);
                    analysisResult.SampleUnits.AddRange(sampleUnits);
                    analysisResult.Conditions.AddRange(conditions);
                    var stepEnd = DateTime.Now;

                    //Log Time for each step
                    TimeSpan boundBoxTime = (cloudStoreStart - stepStart);
                    TimeSpan addAdditionalData = additionalDataEnd - cloudStoreStart;
                    // The analysis span also covers the polling delays and the disposal of the
                    // batch clouds.
                    TimeSpan analysisTime = (dataStoreStart - additionalDataEnd);
                    TimeSpan readTime = (stepEnd - dataStoreStart);
                    options.PciDebugLogger.LogMessage($"Iteration {step}, Bounding Box: {options.PciDebugLogger.GetLogTimeFormat(boundBoxTime)}, Prepare Additional Data: {options.PciDebugLogger.GetLogTimeFormat(addAdditionalData)}, Analysis: {options.PciDebugLogger.GetLogTimeFormat(analysisTime)}, Read Data: {options.PciDebugLogger.GetLogTimeFormat(readTime)} " +
                                                      $"Private Memory Usage: {System.Diagnostics.Process.GetCurrentProcess().PrivateMemorySize64 / (1024 * 1024)}mb, SU Count: {stepSuList.Count}");
                }
            }
        }
    }
}
