namespace Brimeto.Vce.Data.TSF
{
    using System.IO;
    using Brimeto.Sdk.UserInterfaces;
    using Vce.Coordinates.CoordinateSystemDefinition;
    using Vce.Core.Components;
    using Vce.Data.Interfaces;
    using Vce.Data.RawData;
    using Vce.Interfaces.Client;

    public sealed partial class Importer
    {
        public bool CanImport(string fileName, IProject iProject, string typeDescription, bool fileExtensionMustMatch = true)
        {
            // typeDescription and fileExtensionMustMatch are ignored.
            return CanImport(fileName, iProject);
        }

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject, string typeDescription)
        {
            return Import(fileName, iProject, importInformation, iImportDlgs, out needRecomputeProject);
        }

        /// <summary>
        /// Adds the file to the project as a point-cloud data block with a point cloud of all its points.
        /// </summary>
        private IImportedFile Import(PreProcessedImport preProcessed, out bool needRecomputeProject)
        {
            // Stays false on the failure return, so no recompute is requested for a file that was
            // not added.
            needRecomputeProject = false;
            var project = (Project)preProcessed.Project;
            preProcessed.ImportInformation.AddFile(preProcessed.FileName);

            long count;
            // The reader only checks the file and counts the points; it is disposed before any
            // project object is created.
            using (var pointReader = new PointCloudReader(preProcessed.FileName, project))
            {
                if (!pointReader.CanImport(true))
                {
                    // Reports the reader's line number with the error and adds nothing to the
                    // project.
                    preProcessed.ImportInformation.AddMessage(LogReportMessageType.Error, string.Format(Properties.Resources.PointReadError, Path.GetFileName(preProcessed.FileName)), (uint)pointReader.LineNumber);
                    return null;
                }
                count = pointReader.PointCount;
            }

            // No progress between 0 and 100; the points are not copied here, only the count is
            // set.
            OnProgress(0);
            var container = RawDataContainer.ProvideRawDataContainer(project);
            var block = container.Add<PointCloudDataBlock>();
            block.FileProperties.FullName = preProcessed.FileName;
            block.Name = Path.GetFileName(preProcessed.FileName);

            var cloudContainer = container.Add<PointCloudContainer>();
            var cloud = container.Add<PointCloud>();
            // The cloud refers to its data block by serial number, and the block lists the cloud
            // container as related.
            cloud.PointCloudDataBlock = block.SerialNumber;
            cloud.SetPointCount((int)count);
            cloudContainer.PointCloud = cloud;
            block.RelatedObjects.Add(cloudContainer);

            OnProgress(100);
            // Set only once the block and cloud are in the container.
            needRecomputeProject = true;
            return block;
        }
    }
}
