/*
 * Connects the project's point cloud selection and visibility to the eCognition engine.
 * View-dependent queries such as visible points, regions, the current form, pause tokens and the
 * wait cursor go to the injected extraction tools. Conversion, region lookup and loading clouds
 * into the engine go to the static EcogRulesetTool. Because EcogRulesetTool holds the loaded
 * clouds in static state, every instance sees the same CurrentClouds, and disposing any instance
 * clears that shared set for all of them.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.FeatureExtraction
{
    public class ECogExtractionUtil : IeCogExtractionUtil, IDisposable
    {
        private IExtractionTools _extractionTools;
        /// <summary>
        /// Reads the static dictionary on EcogRulesetTool, so it is shared across instances and is
        /// null after Dispose until the clouds are cleared again.
        /// </summary>
        public Dictionary<(string, string), Cloud> CurrentClouds { get { return EcogRulesetTool.CurrentClouds; } }

        private IExtractionTools extractionTools {
            get { return _extractionTools; }
            set { _extractionTools = value; }
        }

        public ECogExtractionUtil(IExtractionTools extractionTools)
        {
            this.extractionTools = extractionTools;
        }

        public Cloud GetSelectPointCloud(IProject project, out List<IPointCloudRegion> selectedRegions)
        {
            // get project define point cloud
            selectedRegions = GlobalSelection.SelectedMembers(project).OfType<IPointCloudRegion>().ToList();
            // When nothing is selected, the out list is still returned, empty rather than null,
            // while the cloud itself is null.
            if (selectedRegions.Count <= 0)
            {
                return null;
            }

            return EcogRulesetTool.RegionsToCloud(project, selectedRegions);
        }

        public Cloud GetVisiblePointCloud(IProject project, out List<IPointCloudRegion> selectedRegions)
        {
            Cloud result = extractionTools.GetVisiblePoints(project);
            // Visible regions are fetched only when visible points were found, so callers get a
            // null region list exactly when the cloud is null.
            selectedRegions = result != null ? extractionTools.GetVisibleRegions() : null;
            return result;
        }

        public int GetVisiblePointsHash(IProject project)
        {
            return extractionTools.GetVisiblePointsHash(project);
        }

        public List<IPointCloudRegion> GetPointCloudRegionsByClassNumber(IProject project, int[] classificationNumbers, bool allowEmpty=false)
        {
            return EcogRulesetTool.GetPointCloudRegionsByClassNumber(project, classificationNumbers,allowEmpty);
        }

        public System.Windows.Forms.Form GetCurrentView()
        {
            return extractionTools.CurrentView();
        }

        public void ClearProjectSelection()
        {
            GlobalSelection.Clear();
        }

        public bool UpdateEcogPointCloud(ECognitionApi eCogApi, IProject project, Cloud pointCloud = null, string layer = null)
        {
            // if pointCloud is null just get the visible point cloud
            pointCloud = pointCloud ?? extractionTools.GetVisiblePoints(project);
            if (pointCloud == null)
            {
                // Neither a supplied nor a visible cloud exists, so the engine is left untouched
                // and false is returned.
                return false;
            }

            return EcogRulesetTool.UpdateEcogPointCloud(eCogApi, project, pointCloud, layer);
        }

        public bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<string, Cloud> clouds, bool overWrite = false)
        {
            return EcogRulesetTool.AddEcogPointCloud(eCogApi, project, clouds, overWrite);
        }

        /// <summary>
        /// The tuple-keyed overload skips reloading when every key is already tracked with an equal
        /// point count, and lets the caller keep the engine project open or unrecreated across
        /// several calls.
        /// </summary>
        public bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<(string,string), Cloud> clouds, bool closeProject = true, bool createProject = true)
        {
            return EcogRulesetTool.AddEcogPointCloud(eCogApi, project, clouds, closeProject, createProject);
        }

        /// <summary>
        /// Disposes every tracked cloud and nulls the static dictionary, which affects all other
        /// instances as well.
        /// </summary>
        public void Dispose()
        {
            EcogRulesetTool.Dispose();
        }

        public string eCogEnginePath => ECognitionApi.EnginePath();

        public List<IDisposable> GetAllSdePauseTokens()
        {
            return extractionTools.GetAllSdePauseTokens();
        }

        public IDisposable GetWaitCursor()
        {
            return extractionTools.PostWaitCursor();
        }

        public void ClearEcogPointClouds()
        {
            EcogRulesetTool.ClearEcogPointClouds();
        }
    }

}
