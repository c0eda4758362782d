/*
 * Exports chosen project entities as one zip archive: plain points and 3D points each go through a
 * SIMA export command into their own temporary .sim file, qualifying point-cloud regions go
 * through ExportPointCloud into a temporary file, and the files produced are then compressed
 * towards the output path. Entity collections are filtered by type checks into serial-number
 * arrays, and those serials are resolved back to snap-ins through the project concordance just
 * before export. Progress from each stage goes to an optional callback together with a stage label
 * held in a shared field, so each stage sets that label before it reports. ValidSelection and
 * ValidTargetAdditionalPoints are checks a caller can run before Export. Export throws when
 * nothing was produced or the archive check fails, and in every case deletes the temporary files
 * whose paths it still holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Vce.Compression;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Point = Brimeto.Vce.Coordinates.Point;

namespace GARTEBEX.Data.Converter.TrendPoint
{
    public partial class TrendPointDataExporter
    {
        /// <summary>
        /// The callback receives the running stage's label and a percentage; every stage reports
        /// 100 when it finishes.
        /// </summary>
        public delegate void SetProgress(string description, int percent);

        private readonly Project project;
        /// <summary>
        /// Name of the temporary point-cloud file under TemporalDirectory.Path; Export also deletes
        /// a companion file named by appending ".SIM" to it.
        /// </summary>
        private readonly static string fastFileName = "icu001hh";
        /// <summary>
        /// Null until Progress is set; both reporting methods check for null, so Export runs
        /// without a callback.
        /// </summary>
        private SetProgress progress;
        /// <summary>
        /// Shared by all stages: ExportPoints and ZipFiles overwrite it before reporting, so each
        /// event carries the label of the stage that is running.
        /// </summary>
        private string description = string.Empty;
        private readonly ICollectionOfEntities pointEntities;
        private readonly ICollectionOfEntities additionalPointEntities;
        private readonly ICollectionOfEntities pointCloudEntities;
        private const string pointSimFile = "CoordinatePoints.sim";
        private const string additionalPointSimFile = "PointsInterpolatingPointCloud.sim";
        private const string pointCloudFile = "PointCloud.las";
        private const string conversionName = "fromBc2Tp";
        /// <summary>
        /// Target passed to ZipFiles; the first constructor leaves it at its empty default.
        /// </summary>
        private readonly string outputFile = string.Empty;

        /// <summary>
        /// Sets no output path, so outputFile keeps its empty value.
        /// </summary>
        public TrendPointDataExporter(Project project, ICollectionOfEntities pointEntities, ICollectionOfEntities additionalPointEntities, ICollectionOfEntities pointCloudEntities)
        {
            this.project = project;
            this.pointEntities = pointEntities;
            this.additionalPointEntities = additionalPointEntities;
            this.pointCloudEntities = pointCloudEntities;
        }

        public TrendPointDataExporter(Project project, string filePath, ICollectionOfEntities pointEntities, ICollectionOfEntities additionalPointEntities, ICollectionOfEntities pointCloudEntities)
        {
            this.project = project;
            this.additionalPointEntities = additionalPointEntities;
            this.pointCloudEntities = pointCloudEntities;
            this.pointEntities = pointEntities;
            this.outputFile = filePath;
        }

        /// <summary>
        /// Write-only; each report reads the field when it fires, so the callback can be replaced
        /// between calls.
        /// </summary>
        public SetProgress Progress
        {
            set { progress = value; }
        }

        public Project Project
        {
            get { return project; }
        }

        /// <summary>
        /// Attached to the SIMA exporter only for the span of one ExportPoints call; it pairs the
        /// exporter's percentage with the current stage label.
        /// </summary>
        private void ExportProgress(object sender, ProgressEventArgs args)
        {
            if (progress != null)
            {
                progress(description, args.ProgressPercentage);
            }
        }

        private void SetProgressValue(int value)
        {
            if (progress != null)
            {
                progress(description, value);
            }
        }

        /// <summary>
        /// Lazy iterator: the lookups run only when the result is enumerated, which happens in the
        /// SnapInCollection constructor. Serials the concordance cannot resolve are skipped, so the
        /// result can be shorter than the input.
        /// </summary>
        private static IEnumerable<ISnapIn> GetSnapIns(Project project, IEnumerable<uint> entities)
        {
            foreach (var serial in entities)
            {
                var snapin = project.Concordance.Lookup(serial);

                if (snapin != null)
                {
                    yield return snapin;
                }
            }
        }

        /// <summary>
        /// Cast&lt;ISnapIn&gt; throws InvalidCastException if the collection holds an element that
        /// is not an ISnapIn; every Point is kept, 2D or 3D, in collection order.
        /// </summary>
        private static uint[] GetLocalPointIds(ICollectionOfEntities pointEntities)
        {
            return pointEntities
                .Cast<ISnapIn>()
                .Where(x => IsValidPoint(x))
                .Select(x => x.SerialNumber)
                .ToArray();
        }

        /// <summary>
        /// Because only 3D Points pass, every id returned here would also pass GetLocalPointIds on
        /// the same entities.
        /// </summary>
        private static uint[] GetAdditionalPointIds(ICollectionOfEntities pointEntities)
        {
            return pointEntities
                .Cast<ISnapIn>()
                .Where(x => IsValidAdditionalPoint(x))
                .Select(x => x.SerialNumber)
                .ToArray();
        }
     
        /// <summary>
        /// Keeps only regions that are connected and report at least one point.
        /// </summary>
        private static uint[] GetPointCloudIds(ICollectionOfEntities pointCloudEntities)
        {
            return pointCloudEntities
                .Cast<ISnapIn>()
                .Where(x => IsValidPointCloud(x))
                .Select(x => x.SerialNumber)
                .ToArray();
        }

        /// <summary>
        /// Returns false without exporting when validation fails, and true only when the output
        /// file exists afterwards. Exceptions from the exporter propagate once the handler has been
        /// removed.
        /// </summary>
        private bool ExportPoints(Project project, string outputFile, IEnumerable<uint> pointIds, string initialPrompt)
        {
            bool result;
            var exporterModel = new GARTEBEX.Data.Converter.Sima.ExportCmd();
            try
            {
                this.description = initialPrompt;

                // Removed again in the finally block, including on the early validation return, so
                // the exporter keeps no reference to this instance after the call.
                exporterModel.Progress += new ProgressEventHandler(this.ExportProgress);
                var pvomCollection = GetSnapIns(project, pointIds);
              
                // The SnapInCollection constructor enumerates pvomCollection here, which is when
                // the concordance lookups actually happen.
                GARTEBEX.Data.Converter.Sima.ExportCmd.SimaExportInputData exportData = new GARTEBEX.Data.Converter.Sima.ExportCmd.SimaExportInputData(new TrendPointDataExporter.SnapInCollection(pvomCollection), false, false, null, false, new double[0]);
                exportData.SkipValidation = true;


                //// Call the validate function of the exporter to get a result
                IDictionary errorDetails;
                string errorString;
                // Any result other than Success ends this stage; errorDetails and errorString are
                // discarded, so the caller sees only false.
                if (exporterModel.ValidateData(project, exportData, out errorDetails, out errorString) != ValidationResult.Success)
                {
                    return false;
                }

                exporterModel.Export(project, exportData, outputFile);
                this.SetProgressValue(100);
                // Success is judged by the file being present on disk, not by anything Export
                // returns.
                result = File.Exists(outputFile);
            }
            finally
            {
                exporterModel.Progress -= this.ExportProgress;
            }


            return result;
        }


        /// <summary>
        /// The fastFileName parameter hides the static field: it receives Export's outputFile and
        /// is the path whose existence decides the result, while zipFile receives a string-table
        /// entry.
        /// </summary>
        private bool ZipFiles(string fastFileName, string zipFile, string[] files, string initialPrompt)
        {
            this.description = initialPrompt;
            FileCompression.CompressFilesIntoZipFile(fastFileName, (IEnumerable<string>)files, null, zipFile, null, true);
            this.SetProgressValue(100);
            return File.Exists(fastFileName);
        }


        public static bool IsValidPoint(ISnapIn entity)
        {
            return entity is Point;
        }

        /// <summary>
        /// Determines if an ISnapIn object is a valid additional point.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>True if the object is a point with 3D coordinates and false otherwise.</returns>
        public static bool IsValidAdditionalPoint(ISnapIn entity)
        {
            var point = entity as Point;

            if (point != null)
            {
                return point.Position.Is3D;
            }

            return false;
        }

        /// <summary>
        /// Determines if an ISnapIn object is a valid point cloud.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>True if the object is a valid point cloud and false otherwise.</returns>
        public static bool IsValidPointCloud(ISnapIn entity)
        {
            // Only IPointCloudRegion entities can qualify; a region whose integration is
            // disconnected or has a PointCount of 0 is rejected.
            var regionSnapIn = entity as IPointCloudRegion;
            if (regionSnapIn != null)
            {
                if (regionSnapIn.Integration.Connected && regionSnapIn.Integration.PointCount > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the selection is valid.
        /// </summary>
        /// <returns>boolean true if valid selection false if not.</returns>
        public bool ValidSelection()
        {
            // The first non-empty filter result decides; each call filters the collections again,
            // so the answer follows their current contents.
            if (GetLocalPointIds(this.pointEntities).Length != 0)
            {
                return true;
            }

            if (GetAdditionalPointIds(this.additionalPointEntities).Length != 0)
            {
                return true;
            }

            if (GetPointCloudIds(this.pointCloudEntities).Length != 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// True when none of the additional 3D points is also among the selected points. Example:
        /// points {5, 7} and additional {7, 9} share 7, so the result is false; with no additional
        /// points Any is false and the result is true.
        /// </summary>
        public bool ValidTargetAdditionalPoints()
        {
            var pointEntities = GetLocalPointIds(this.pointEntities);

            // Array.Contains scans linearly for each additional id, so the cost grows with the
            // product of the two counts.
            bool result = !GetAdditionalPointIds(this.additionalPointEntities).Any(id => pointEntities.Contains(id));
            return result;
        }

        /// <summary>
        /// Exports the data of this model to TrendPoint compatible file formats.
        /// </summary>
        public void Export()
        {
         
                string tempPointSimFileName = string.Empty;
                string tempAdditionalPointSimFileName = string.Empty;
                string tempPointCloudLasFileName = string.Empty;
                string simaFile = string.Empty;

                // Each stage runs only when its filtered id list is non-empty; the finally block
                // removes temporary files even when a stage throws.
                try
                {
                    uint[] pointIds = GetLocalPointIds(this.pointEntities);

                    if (pointIds.Length > 0)
                    {
                        // A fixed name in the shared temporary directory; any existing file is
                        // deleted first so the File.Exists check in ExportPoints reflects this run
                        // only.
                        tempPointSimFileName = Path.Combine(TemporalDirectory.Path, pointSimFile);

                        //// delete temp file if it exists already
                        if (File.Exists(tempPointSimFileName))
                        {
                            File.Delete(tempPointSimFileName);
                        }

                        if (!this.ExportPoints(project, tempPointSimFileName, pointIds, StrongTypeStringTable.ExportToTrendPoint_ExportingPoints))
                        {
                            // Clearing the path leaves this file out of both the archive list and
                            // the cleanup.
                            tempPointSimFileName = string.Empty;
                        }
                    }

                    uint[] additionalPointIds = GetAdditionalPointIds(this.additionalPointEntities);

                    if (additionalPointIds.Length > 0)
                    {
                        tempAdditionalPointSimFileName = Path.Combine(TemporalDirectory.Path, additionalPointSimFile);

                        //// delete temp file if it exists already
                        if (File.Exists(tempAdditionalPointSimFileName))
                        {
                            File.Delete(tempAdditionalPointSimFileName);
                        }

                        if (!ExportPoints(project, tempAdditionalPointSimFileName, additionalPointIds, StrongTypeStringTable.ExportToTrendPoint_ExportingAdditionalPoints))
                        {
                            tempAdditionalPointSimFileName = string.Empty;
                        }
                    }

                    uint[] pointCloudIds = GetPointCloudIds(this.pointCloudEntities);
                    if (pointCloudIds.Length > 0)
                    {                 
                            // The point-cloud file is named by the static fastFileName and goes
                            // through the same delete-then-export sequence as the point files.
                            tempPointCloudLasFileName = Path.Combine(TemporalDirectory.Path, fastFileName);

                            //// delete temp file if it exists already

                            if (File.Exists(tempPointCloudLasFileName))
                            {
                                File.Delete(tempPointCloudLasFileName);
                            }


                            if (!ExportPointCloud(project, tempPointCloudLasFileName, pointCloudIds, StrongTypeStringTable.ExportToTrendPoint_ExportingPointClouds))
                            {
                                tempPointCloudLasFileName = string.Empty;
                            }
                            else
                            {
                                // Recorded only so the finally block deletes this companion file;
                                // it is not placed in the archive list.
                                simaFile = tempPointCloudLasFileName + ".SIM";
                            }
                        

                    }

                    // The archive is built when at least one stage produced a file. Example:
                    // points exported, no additional points, cloud failed gives the list
                    // {pointsPath, "", ""}.
                    if (!string.IsNullOrEmpty(tempPointSimFileName) || !string.IsNullOrEmpty(tempAdditionalPointSimFileName) || !string.IsNullOrEmpty(tempPointCloudLasFileName))
                    {
                        if (!this.ZipFiles(this.outputFile, StrongTypeStringTable.ExportToTrendPoint_ZipOutputFile, new string[] { tempPointSimFileName, tempAdditionalPointSimFileName, tempPointCloudLasFileName }, StrongTypeStringTable.ExportToTrendPoint_Zipping))
                        {
                            throw new ExporterFailureException(StrongTypeStringTable.ExportToTrendPoint_ZipFailure);
                        }
                    }
                    else
                    {
                        // Also reached when every stage ran but failed, because each failed stage
                        // has already cleared its path.
                        throw new ExporterFailureException("No data to export.");

                    }

                }
            finally
                {
                    // Runs after success or any exception; a stage that threw part-way still holds
                    // its path, so its partial temporary file is removed too.
                    if (!string.IsNullOrEmpty(tempPointSimFileName))
                    {
                        if (File.Exists(tempPointSimFileName))
                        {
                            File.Delete(tempPointSimFileName);
                        }
                    }

                    if (!string.IsNullOrEmpty(tempAdditionalPointSimFileName))
                    {
                        if (File.Exists(tempAdditionalPointSimFileName))
                        {
                            File.Delete(tempAdditionalPointSimFileName);
                        }
                    }

                    if (!string.IsNullOrEmpty(tempPointCloudLasFileName))
                    {
                        if (File.Exists(tempPointCloudLasFileName))
                        {
                            File.Delete(tempPointCloudLasFileName);
                        }
                    }

                    if (!string.IsNullOrEmpty(simaFile))
                    {
                        if (File.Exists(simaFile))
                        {
                            File.Delete(simaFile);
                        }
                    }
                }

    
        }

        /// <summary>
        /// Adapter that lets a plain snap-in sequence be passed where the SIMA input data expects
        /// an ICollectionOfEntities.
        /// </summary>
        private class SnapInCollection : List<ISnapIn>, ICollectionOfEntities, IDisposable
        {
  
            public SnapInCollection(IEnumerable<ISnapIn> snapIns) => base.AddRange(snapIns);

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public void Dispose()
            {
            }

            public bool Empty => Count == 0;

            /// <summary>
            /// Linear search comparing serial numbers.
            /// </summary>
            public bool Contains(uint serial) => this.Any(x => x.SerialNumber == serial);
        }
    }
}
