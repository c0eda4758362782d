/*
 * Provides static helpers around the eCognition engine. They convert selected project regions into
 * a Cloud of database ids, manage which rulesets are loaded, and filter project regions by
 * classification. They also load point clouds into the engine while remembering them in the static
 * CurrentClouds, and probe GPU memory. AddEcogPointCloud compares incoming clouds with
 * CurrentClouds to avoid reloading unchanged data. ClearEcogPointClouds and Dispose release those
 * remembered clouds, so state persists for the whole process until they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class EcogRulesetTool
    {
        private const string DefaultObjectRuleset = "CYRAREXTools\\CYRAREX_Tools.dcp";
        public const string eCogDefaultLayer = "Layer 1";

        #region Conversion

        public static Cloud RegionsToCloud(IProject project, List<IPointCloudRegion> regions)
        {
            // Walks the project's scanning workflow to its point cloud database integration and
            // asks it for the Sde Database; each cast throws if the provided objects are not of
            // the expected interfaces.
            Database sdeDB = ((IExternalObjectProvider)((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)ScanningWorkflows.Provide(project)).Integration).Provide<Database>();
            // Each region's selected cloud id is translated into the database's cloud id, and the
            // resulting ids form one Cloud.
            return new Cloud(regions.Select(x => sdeDB.GetCloudId(((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)x).Integration.GetSelectedCloudId())));
        }

        #endregion Conversion

        #region Ruleset Management

        public static void LoadRuleSet(ECognitionApi eCogApi, string ruleSetFileName, bool addUtilityRuleset = true)
        {
            // Resetting first means the engine ends up with only the named ruleset, plus the
            // utility ruleset when requested.
            UnLoadRuleSet(eCogApi);

            eCogApi.LoadRuleSet(GetRuleSetPath(ruleSetFileName));

            if (addUtilityRuleset) AppendRuleSet(eCogApi, DefaultObjectRuleset);
        }

        /// <summary>
        /// No reset here, so the file is loaded on top of whatever rulesets are already present.
        /// </summary>
        public static void AppendRuleSet(ECognitionApi eCogApi, string ruleSetFileName)
        {
            eCogApi.LoadRuleSet(GetRuleSetPath(ruleSetFileName));
        }

        public static void UnLoadRuleSet(ECognitionApi eCogApi)
        {
            eCogApi.ResetRuleSet();
        }

        public static string GetRuleSetPath(string fileName)
        {
            // For a file name "Foo.dcp" the result is EnginePath()\CYRAREXTools\Foo.dcp.
            return System.IO.Path.Combine(ECognitionApi.EnginePath(), System.IO.Path.Combine("CYRAREXTools", fileName));
        }

        #endregion Ruleset Management

        #region Ecognition Point Cloud Management

        public static Dictionary<(string, string), Cloud> CurrentClouds { get; private set; }

        public static void ClearEcogPointClouds()
        {
            // Disposes each tracked cloud before dropping it, then always leaves a fresh empty
            // dictionary, which also turns a null CurrentClouds back into a usable one.
            CurrentClouds?.ForEach(x => x.Value.Dispose());
            CurrentClouds?.Clear();
            CurrentClouds = new Dictionary<(string, string), Cloud>();
        }

        public static bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<(string, string), Cloud> clouds, bool closeProject = true, bool createProject = true)
        {
            // Proceeds only if some incoming key is untracked or its point count differs. For
            // example, tracked ("a","b") with 100 points and incoming ("a","b") with 100 points
            // returns true at once, while 101 points forces a reload. An empty input also returns
            // true.
            if (!clouds.Where(cloud => CurrentClouds is null || !CurrentClouds.ContainsKey(cloud.Key) || CurrentClouds[cloud.Key].PointCount != cloud.Value.PointCount).Any())
            {
                return true;
            }
            // close and recreate project with new data
            if (ScanningWorkflows.Try(project, out IPointCloudDatabase pointCloudDatabase) && pointCloudDatabase != null)
            {
                // Failure to obtain the database returns false and leaves CurrentClouds unchanged.
                if(closeProject) eCogApi.CloseProject();
                //add new point cloud as layer
                clouds.ForEach(x => eCogApi.AddPointCloud(pointCloudDatabase, x.Value, x.Key.Item1, x.Key.Item2));
                // recreate project 
                if(createProject) eCogApi.CreateProject();
            }
            else
            {
                return false;
            }

            // The tracked set is replaced by exactly the incoming clouds, and earlier clouds are
            // disposed first.
            ClearEcogPointClouds();
            clouds.ForEach(x => CurrentClouds[x.Key] = x.Value);

            return true;
        }

        public static void Dispose()
        {
            EcogRulesetTool.ClearEcogPointClouds();
            // Null rather than empty marks the disposed state; AddEcogPointCloud then treats every
            // incoming cloud as new.
            EcogRulesetTool.CurrentClouds = null;
        }

        #endregion Ecognition Point Cloud Management

        public static List<IPointCloudRegion> GetPointCloudRegionsByClassNumber(IProject project, int[] classificationNumbers, bool allowEmpty=false)
        {
            var pointCloudRegions = ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>().Where(a => classificationNumbers.Contains(((IPointCloudRegion)a).Classification)).Select(x => (IPointCloudRegion)x).ToList();
            if (!allowEmpty)
            {
                // Regions with zero points are dropped unless empty ones are explicitly allowed.
                return pointCloudRegions.Where(x => ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)x).Integration.PointCount > 0).ToList();
            }

            return pointCloudRegions;
        }

        public static List<IPointCloudRegion> GetAllPointCloudRegionsExcludingClassNumbers(IProject project, int[] classificationNumbersToExclude, bool allowEmpty=false)
        {
            // Inverse of the class filter above: keeps every exposed region whose classification
            // is not in the exclusion list.
            var pointCloudRegions = ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>().Where(a => !classificationNumbersToExclude.Contains(((IPointCloudRegion)a).Classification)).Select(x => (IPointCloudRegion)x).ToList();
            if (!allowEmpty)
            {
                return pointCloudRegions.Where(x => ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)x).Integration.PointCount > 0).ToList();
            }

            return pointCloudRegions;
        }

        public static void GetNvidiaGpuMemoryMB(ECognitionApi eCogApi, out int allMemory, out int freeMemory)
        {
            // Both outputs stay -1 when no CUDA device is reported or the counter lookup throws.
            allMemory = -1;
            eCogApi.GetTFCUDAInfo(out int deviceID, out int availThreads);
            freeMemory = -1;
            if(deviceID != -1)
            {
                // Throws exception if there is no GPU, so prevent crash
                try
                {
                    var nvidiaGPU = new System.Diagnostics.PerformanceCounterCategory("GPU Adapter Memory");
                    // Only the first GPU adapter instance is read; a missing counter name yields
                    // null and throws, which the empty catch swallows.
                    var gpuAdapter = nvidiaGPU.GetInstanceNames()[0];
                    allMemory = (int)nvidiaGPU.GetCounters(gpuAdapter).FirstOrDefault(x => x.CounterName == "Total Committed").NextValue();
                    freeMemory = (int)nvidiaGPU.GetCounters(gpuAdapter).FirstOrDefault(x => x.CounterName == "Total Available").NextValue();
                }
                catch
                {
                }
            }
        }
    }
}
