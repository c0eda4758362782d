using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.PointCloudClassifier.Classification;
using Brimeto.eCog.API;
using Brimeto.Sde;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.FeatureExtraction
{
    /// <summary>
    /// This hands point clouds to an eCognition project. Dispose it to release engine resources.
    /// </summary>
    public interface IeCogExtractionUtil : IDisposable
    {
        /// <summary>
        /// Updates the point cloud without reseting the entire eCog project
        /// </summary>
        /// <param name="eCogApi">eCog instance</param>
        /// <param name="project">Project to add clouds to</param>
        /// <param name="pointCloud">Point cloud to be added</param>
        /// <param name="layer">The layer of the point cloud</param>
        bool UpdateEcogPointCloud(ECognitionApi eCogApi, IProject project, Cloud pointCloud = null, string layer = null);

        /// <summary>
        /// Add all selected point clouds to eCognition project. This will close the project as well.
        /// </summary>
        /// <param name="eCogApi">The eCognition instance.</param>
        /// <param name="project">The project to add points to</param>
        /// <param name="clouds">Layer and cloud to add</param>
        bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<string, Cloud> clouds, bool overWrite = false);

        /// <summary>
        /// Add all selected point clouds to eCognition project. This will close the project as well.
        /// </summary>
        /// <param name="eCogApi">The eCognition instance.</param>
        /// <param name="project">The project to add points to</param>
        /// <param name="clouds">Layer and cloud to add and what server to use if needed</param>
        /// <param name="closeProject">Close eCog project after adding clouds</param>
        /// <param name="createProject">If false a project is not created just points added</param>
        bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<(string Layer, string ServerName), Cloud> clouds, bool closeProject = true, bool createProject = true);

        /// <summary>
        /// Close/Remove all point clouds from the current eCognition project.
        /// </summary>
        void ClearEcogPointClouds();

        /// <summary>
        /// Get all the Clouds that have been added to eCog
        /// </summary>
        Dictionary<(string Layer, string ServerName), Cloud> CurrentClouds { get; }

        /// <summary>
        /// Get a point cloud based on the select UI settings
        /// </summary>
        Cloud GetSelectPointCloud(IProject project, out List<IPointCloudRegion> selectedRegions);

        /// <summary>
        /// Returns a point cloud based on the 'allVisiblePoints' UI setting, otherwise returns as many points as possible from the screen.
        /// </summary>
        Cloud GetVisiblePointCloud(IProject project, out List<IPointCloudRegion> selectedRegions);

        /// <summary>
        /// Returns a hash of the visible point cloud runs called from BackgroundPCJob
        /// </summary>
        int GetVisiblePointsHash(IProject project);

        /// <summary>
        /// Gets Point cloud regions by the RunParameters.Segment3DPointCloudClasses
        /// </summary>
        List<IPointCloudRegion> GetPointCloudRegionsByClassNumber(IProject project, int[] classificationNumbers, bool allowEmpty = false);

        /// <summary>
        /// This returns the form that currently hosts the active view.
        /// </summary>
        Form GetCurrentView();

        /// <summary>
        /// Force a clear for UI momeory settings for ThreeDViewSelectionCommand
        /// </summary>
        void ClearProjectSelection();

        /// <summary>
        /// Force a wait cursor until discosed
        /// </summary>
        IDisposable GetWaitCursor();

        /// <summary>
        /// Get the path to the eCognition Developer Engine used for processing with GetTempFile();
        /// </summary>
        string eCogEnginePath { get; }

        /// <summary>
        /// Returns a list of calls to the `SDE.Project.PauseForegroundViewUpdates` with variations on pause types.
        /// Get all the tokens enabled for SDE tools contexts in the currently selected views.
        /// </summary>
        List<IDisposable> GetAllSdePauseTokens();
    }
}
