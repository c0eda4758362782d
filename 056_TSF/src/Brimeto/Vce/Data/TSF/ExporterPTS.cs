/*
 * Writes the selected points and point clouds of a project to a PTS text file. The file starts
 * with a line holding a point count, followed by one line per point: X Y Z, then intensity and/or
 * RGB, depending on which values are available. Export casts the project and passes everything to
 * ExportToFile, which walks the selection twice: once to add up the count for the header and once
 * to write each item. Single points are written from their position and colour. Clouds are
 * streamed in chunks from a point cloud reader, with the reader's offset and the cloud's transform
 * applied to each point. ValidateData decides whether there is anything to export, and the licence
 * members tie the exporter to the PTS features.
 */
namespace Brimeto.Vce.Data.TSF
{
  using System;
  using System.Collections;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Runtime.InteropServices;
  using Brimeto.Sdk.UserInterfaces;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Data.RawData;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Data;
  using Brimeto.Vce.Interfaces.ProgressBar;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.License;
  using Point                     = Brimeto.Vce.Coordinates.Point;

  /// <summary>
  /// Exports points and point clouds to a PTS file - position, intensity and colour per point
  /// </summary>
  [Guid("AA571031-0960-40CE-91B6-AE20EEEB1545")]
  public class ExporterPTS: IExporter, ILicense
  {
    readonly IMessageBoxService messageBoxService;
    /// <summary>
    /// A single instance is reused: ReportProgress overwrites its percentage and raises Progress
    /// with this same object, so handlers must not keep it and expect the value to stay fixed.
    /// </summary>
    ProgressEventArgs progressEventArgs = new ProgressEventArgs();

    /// <summary>
    /// Creates instance of <see cref="ExporterPTS" />.
    /// </summary>
    /// <param name="messageBoxService">message service to display warnings and show errors</param>
    public ExporterPTS(IMessageBoxService messageBoxService)
    {
      // The service is used in ExportToFile to show a warning when reading one cloud throws, so
      // the export can continue with the rest of the selection.
      this.messageBoxService = messageBoxService;
    }

    /// <summary>
    /// Gets default file extension for this exporter.
    /// </summary>
    public string DefaultFileExtension
    {
      get
      {
        return ".pts";
      }
    }

    /// <summary>
    /// Gets description of the exporter, so user can understand what this exporter exports.
    /// </summary>
    public string Description
    {
      get
      {
        return Resources.PTSExporterDescription;
      }
    }

    /// <summary>
    /// Gets the right off exporter to export to only one file.
    /// </summary>
    public bool ExportsOnlyOneFile
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Exports the file.
    /// </summary>
    /// <param name="iProject">project</param>
    /// <param name="inputData">actual export object</param>
    /// <param name="fileName">file name in which the exporter write the data</param>
    public void Export(IProject iProject, IExportInputData inputData, string fileName)
    {
      // The cast needs the concrete Project type; any other IProject implementation makes it throw
      // InvalidCastException before the file is created.
      this.ExportToFile((Project)iProject, inputData, fileName);
    }

    /// <summary>
    /// Gets specific type of supported files.
    /// </summary>
    public FileType ExportType
    {
      get
      {
        return FileType.Utility;
      }
    }

    /// <summary>
    /// Gets specific sub-groups supported by the exporter.
    /// </summary>
    public ExporterGroup Group
    {
      get
      {
        return ExporterGroup.Viewer;
      }
    }

    /// <summary>
    /// Description on why the exporter tryc to read but failed
    /// </summary>
    public string ProblemDescription
    {
      get
      {
        // No text is ever supplied here; a failed validation is reported through the errorList of
        // ValidateData instead.
        return null;
      }
    }

    /// <summary>
    /// Occurs to notify about export progress
    /// </summary>
    public event ProgressEventHandler Progress;

    /// <summary>
    /// Gets or sets specific exporter settings
    /// </summary>
    public IExporterSettings Settings
    {
      get
      {
        return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Validates if the object selected is able to export to the given file extension
    /// </summary>
    /// <param name="iProject">project</param>
    /// <param name="inputData">collection of source objects</param>
    /// <param name="errorList">error to show when export not valid</param>
    /// <param name="confirmMessage">message to display before x-port</param>
    /// <returns><see cref="ValidationResult" /> Valid if the selection holds a point or a point cloud, otherwise invalid</returns>
    public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
    {
      confirmMessage = null;
      errorList = null;
      // Returns Valid on the first Point, PointCloud or PointCloudDataBlock it meets and ignores
      // every other kind of snap-in; an empty selection falls through to Invalid.
      foreach (ISnapIn iSnapIn in inputData.Selection)
      {
        Point point = iSnapIn as Point;
        PointCloud pointCloud = iSnapIn as PointCloud;
        PointCloudDataBlock pointCloudDataBlock = iSnapIn as PointCloudDataBlock;
        if (point != null || pointCloud != null || pointCloudDataBlock != null)
          return ValidationResult.Valid;
      }
      // errorList stays null on the Valid path and is only built when nothing exportable was
      // found, keyed by the title resource with the message as value.
      errorList = new SortedList();
      errorList.Add(Resources.ExportPointOrPointCloudTitle, Resources.NothingToExport);
      return ValidationResult.Invalid;
    }

    void ReportProgress(int percentage)
    {
      // The shared args object is updated before the null check, so the percentage is stored even
      // when no handler is attached.
      this.progressEventArgs.ProgressPercentage = percentage;
      if (this.Progress != null)
        this.Progress(this, this.progressEventArgs);
    }

    void ExportToFile(IProjectInternals project, IExportInputData inputData, string fileName)
    {
      // These buffers are passed by ref to the reader so it can allocate or resize them; they are
      // reused across chunks and across clouds within one export.
      float[] coordinates = null;
      float[] intensities = null;
      float[] reds = null;
      float[] greens = null;
      float[] blues = null;
      StreamWriter streamWriter = null;
      try
      {
        // FileMode.Create truncates an existing file; the outer finally closes the writer even
        // when an exception escapes the export.
        streamWriter = new StreamWriter(File.Open(fileName, FileMode.Create));
        long pointCount = 0L;
        // First pass: adds up the count that is written as the header line before any point data.
        foreach (ISnapIn snapIn in inputData.Selection)
        {
          if (!(snapIn is Point))
          {
            PointCloud pointCloud = snapIn as PointCloud;
            PointCloudDataBlock pointCloudDataBlock = snapIn as PointCloudDataBlock;
            if (!(pointCloud == null) || !(pointCloudDataBlock == null))
            {
              if (pointCloud != null)
              {
                // A selected cloud counts only its selected entities, which matches the totalCount
                // the second pass uses for the same cloud.
                pointCount += pointCloud.GetSelectedGraphicEntitiesCount();
                continue;
              }
              if (pointCloudDataBlock != null)
              {
                // A data block has no count of its own, so the cloud is found through the first
                // PointCloudContainer among its related objects; if none exists the block adds
                // nothing.
                foreach (ISnapIn relatedObject in ((RawDataBlock)pointCloudDataBlock).RelatedObjects)
                {
                  if (relatedObject is PointCloudContainer)
                  {
                    pointCloud = ((PointCloudContainer)relatedObject).PointCloud;
                    break;
                  }
                }
                if (pointCloud != null)
                {
                  // For a data block every entity of its cloud is counted, matching the all-true
                  // selection mask built in the second pass.
                  pointCount += pointCloud.GetGraphicEntitiesCount();
                }
              }
            }
          }
          else
          {
            pointCount += 1L;
          }
        }
        // The count is formatted with the invariant culture, so it is written as plain digits
        // whatever the user's locale.
        streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}", new object[] { pointCount }));
        foreach (ISnapIn snapIn in inputData.Selection)
        {
          IImportedFile importedFile = null;
          IPointCloudReader pointCloudReader = null;
          Point point = snapIn as Point;
          if (point != null)
          {
            Point3D position = point.Position;
            // A Point whose position is not 3D produces no line.
            if (position.Is3D)
            {
              Color color = point.Color;
              // Seven fields: X Y Z, then the colour's red component in the fourth field (the slot
              // that holds intensity in the cloud path), then red, green and blue.
              streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5} {6}", new object[]
                {
                  position.X,
                  position.Y,
                  position.Z,
                  color.R,
                  color.R,
                  color.G,
                  color.B
                }));
            }
          }
          else
          {
            PointCloud pointCloud = snapIn as PointCloud;
            PointCloudDataBlock pointCloudDataBlock = snapIn as PointCloudDataBlock;
            if (!(pointCloud == null) || !(pointCloudDataBlock == null))
            {
              if (pointCloud != null)
              {
                // Both interfaces come from the same concordance lookup keyed by the cloud's data
                // block; if either cast yields null, the cloud is skipped without output.
                importedFile = (project.Concordance.Lookup(pointCloud.PointCloudDataBlock) as IImportedFile);
                pointCloudReader = (project.Concordance.Lookup(pointCloud.PointCloudDataBlock) as IPointCloudReader);
              }
              else if (pointCloudDataBlock != null)
              {
                // A data block in the selection acts as both the imported file and the reader
                // itself.
                importedFile = pointCloudDataBlock;
                pointCloudReader = pointCloudDataBlock;
              }
              if (importedFile != null && pointCloudReader != null)
              {
                try
                {
                  string fullName = ((IHasFileProperties)importedFile).FileProperties.FullName;
                  // The reader is opened from the imported file's full path; if this returns false
                  // nothing is written for the item, but the finally block still closes the
                  // reader.
                  if (pointCloudReader.GetPointCloudReader(fullName, true))
                  {
                    // The reader's offset is copied once per cloud and later added to every point
                    // read from it.
                    Point3D offset = new Point3D(pointCloudReader.Offset);
                    CYRAREX_ProgressBar.Cancelled = false;
                    CYRAREX_ProgressBar.Title = string.Format(Resources.ReadingPointCloud, new object[0]);
                    int density = 50;
                    int totalCount = 0;
                    BitArray selectedVertices = null;
                    BitArray visibleVertices = null;
                    if (pointCloud != null)
                    {
                      // The density starts at 50 and is replaced by the cloud's density once a
                      // cloud is known.
                      density = pointCloud.Density;
                      selectedVertices = pointCloud.GetSelectedVertices();
                      visibleVertices = pointCloud.GetVisibleVertices();
                      // For a selected cloud, the cloud's own selection and visibility masks
                      // restrict what the reader returns.
                      totalCount = (int)pointCloud.GetSelectedGraphicEntitiesCount();
                    }
                    else if (pointCloudDataBlock != null)
                    {
                      foreach (ISnapIn relatedObject in ((RawDataBlock)pointCloudDataBlock).RelatedObjects)
                      {
                        PointCloudContainer pointCloudContainer = relatedObject as PointCloudContainer;
                        if (pointCloudContainer != null)
                        {
                          pointCloud = pointCloudContainer.PointCloud;
                          break;
                        }
                      }
                      if (pointCloud != null)
                      {
                        density = pointCloud.Density;
                        // For a data block, an all-true mask of the cloud's vertex-count length
                        // selects every vertex, so only the visibility mask filters the points.
                        selectedVertices = new BitArray(pointCloud.GetSelectedVertices().Count, true);
                        visibleVertices = pointCloud.GetVisibleVertices();
                        totalCount = (int)pointCloud.GetGraphicEntitiesCount();
                      }
                    }
                    // When a data block has no related container, both masks stay null and the
                    // block produces no point lines.
                    if (selectedVertices != null && visibleVertices != null)
                    {
                      int readCount = 0;
                      long writtenCount = 0L;
                      CYRAREX_ProgressBar.Title = string.Format(Resources.WritingPTSFile, new object[0]);
                      CYRAREX_ProgressBar.Cancelled = false;
                      do
                      {
                        // Fills the buffers with the next chunk and returns how many points they
                        // hold; coordinates are packed as consecutive x, y, z floats.
                        readCount = pointCloudReader.GetSelectedPointsWithIntensityColor(density, 100, selectedVertices, visibleVertices, ref coordinates, ref intensities, ref reds, ref greens, ref blues);
                        if (readCount < 0)
                        {
                          // A negative result sets the written count to the total, so the loop
                          // condition becomes false and the loop ends.
                          writtenCount = (long)totalCount;
                        }
                        else if (readCount > 0)
                        {
                          for (int i = 0; i < readCount; i += 1)
                          {
                            writtenCount += 1L;
                            Point3D location = default(Point3D);
                            // Point i sits at indices 3i to 3i+2; for example, i = 2 reads
                            // coordinates[6], [7] and [8].
                            location.X = (double)coordinates[i * 3];
                            location.Y = (double)coordinates[i * 3 + 1];
                            location.Z = (double)coordinates[i * 3 + 2];
                            // The offset is added before the transform matrix is applied;
                            // reversing the order would give different results for any matrix that
                            // rotates or scales.
                            if (!offset.IsUndefined)
                              location += offset;
                            if (pointCloud.TransformMatrix != null)
                            {
                              Matrix4D.TransformPoint(pointCloud.TransformMatrix, ref location);
                            }
                            // A NaN intensity gives a colour-only line X Y Z R G B; channels are
                            // scaled by 255 and truncated, so 0.5 becomes 127.5 and is written as
                            // 127.
                            if (float.IsNaN(intensities[i]))
                            {
                              int red = (int)Math.Truncate((double)(reds[i] * 255f));
                              int green = (int)Math.Truncate((double)(greens[i] * 255f));
                              int blue = (int)Math.Truncate((double)(blues[i] * 255f));
                              streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", new object[]
                                {
                                  location.X,
                                  location.Y,
                                  location.Z,
                                  red,
                                  green,
                                  blue
                                }));
                            }
                            else if (!float.IsNaN(reds[i]) && !float.IsNaN(greens[i]) && !float.IsNaN(blues[i]))
                            {
                              int intensity = (int)Math.Truncate((double)(intensities[i] * 255f));
                              int red = (int)Math.Truncate((double)(reds[i] * 255f));
                              int green = (int)Math.Truncate((double)(greens[i] * 255f));
                              int blue = (int)Math.Truncate((double)(blues[i] * 255f));
                              streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5} {6}", new object[]
                                {
                                  location.X,
                                  location.Y,
                                  location.Z,
                                  intensity,
                                  red,
                                  green,
                                  blue
                                }));
                            }
                            else
                            {
                              // When intensity is present but some colour channel is NaN, only X Y
                              // Z and the scaled intensity are written.
                              int intensity = (int)Math.Truncate((double)(intensities[i] * 255f));
                              streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", new object[]
                                {
                                  location.X,
                                  location.Y,
                                  location.Z,
                                  intensity
                                }));
                            }
                          }
                        }
                        else if (pointCloudReader.GetCurrentPointCount == pointCloudReader.GetNumberOfPoints)
                        {
                          writtenCount = (long)totalCount;
                        }
                      }
                      while (readCount > 0 || writtenCount < (long)totalCount);
                    }
                  }
                }
                catch (Exception ex)
                {
                  // A failure on one cloud is shown as a warning, and the outer loop moves on to
                  // the next selected item; lines already written stay in the file.
                  this.messageBoxService.ShowWarning(ex.Message, Resources.PTSExporterDescription);
                }
                finally
                {
                  // Runs on every path once a reader was obtained, closing it and resetting the
                  // shared progress bar title and cancel flag.
                  pointCloudReader.Close();
                  CYRAREX_ProgressBar.Cancelled = false;
                  CYRAREX_ProgressBar.Title = string.Empty;
                }
              }
            }
          }
        }
      }
      finally
      {
        // The writer is null only if File.Open or the StreamWriter constructor threw, in which
        // case there is nothing to close.
        if (streamWriter != null)
        {
          streamWriter.Close();
        }
      }
    }

    /// <summary>
    /// Gets the feature codes, which must be available in the current license, so the exporter would be enabled.
    /// </summary>
    /// <returns>Array of feature codes, which must present in the license.</returns>
    public Feature[] LicenseCodes
    {
      get
      {
        // A new array is built on each access and passed whole to the licence server by
        // IsLicenseValid.
        return new Feature[]
        {
          Feature.PTS,
          Feature.Export2PTS
        };
      }
    }

    /// <summary>
    /// Verifies if the requred license features are found in the user's license.
    /// </summary>
    /// <returns>True if the feature is found in the license, otherwise false.</returns>
    public bool IsLicenseValid()
    {
      // Depends on the global server instance implementing ILicenseServer; otherwise the cast
      // throws InvalidCastException.
      return ((ILicenseServer)Server.TheServer).CanUseFeature(this.LicenseCodes);
    }
  }
}
