/*
 * Writes the selected point clouds into a single E57 file in stages. ExportPointClouds first walks
 * the selection to sum the point counts and build a padded bounding box. It then writes a file
 * header, a compressed-vector section of data packets and the XML text from CreateXmlSection into
 * a temporary file whose offsets are all logical. CopyWithChecksums splits that file into
 * 1020-byte pages, each followed by a 4-byte CRC-32, so any offset a reader resolves against the
 * paged file must go through ToPhysicalOffset. The physical file length is only known after
 * paging, so the header is rewritten in the paged copy and a second CopyWithChecksums pass renews
 * the checksums into the final file.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using ProgressBar = Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Vce.Data.TSF
{
  /// <summary>
  /// Exports CompressedPointCloud data to E57 file
  /// </summary>
  [Guid("3B14F7E0-5FF2-4CF0-B696-D043F3B9D8EB")]
  public class ExporterE57 : IExporter, ILicense
  {
    /// <summary>
    /// MessageBox
    /// </summary>
    private readonly IMessageBoxService messageBox;

    /// <summary>
    /// Physical length of the file
    /// </summary>
    private ulong filePhysicalLength;

    /// <summary>
    /// Physical offset of the XML section
    /// </summary>
    private ulong xmlPhysicalOffset;

    /// <summary>
    /// Logical length of the XML section
    /// </summary>
    private ulong xmlLogicalLength;

    /// <summary>
    /// Physical page size of the file (bytes)
    /// </summary>
    const ulong PageSize = 1024;

    /// <summary>
    /// Number of exported points
    /// </summary>
    private uint pointCount;

    /// <summary>
    /// Minimum of point cloud
    /// </summary>
    private Point3D minPoint = new Point3D();

    /// <summary>
    /// Maximum of point cloud
    /// </summary>
    private Point3D maxPoint = new Point3D();

    /// <summary>
    /// Page size as power of two
    /// </summary>
    const int PageSizeExponent = 10;

    /// <summary>
    /// Physical page size, including the checksum
    /// </summary>
    private int physicalPageSize;

    /// <summary>
    /// Logical page size, without the checksum
    /// </summary>
    private int logicalPageSize;

    /// <summary>
    /// Arguments for the progress event
    /// </summary>
    private readonly ProgressEventArgs progressEventArgs = new ProgressEventArgs();

    /// <summary>
    /// Creates instance of <see cref="ExporterE57"/>
    /// </summary>
    /// <param name="messageBoxService">Instance of message box service</param>
    public ExporterE57(IMessageBoxService messageBoxService)
    {
      // The XML offset and length start at zero. The first header write in ExportPointClouds
      // writes whatever these fields hold, and the real values are filled in only after the data
      // and XML have been written.
      messageBox = messageBoxService;
      xmlLogicalLength = (ulong)0;
      xmlPhysicalOffset = (ulong)0;
    }

    /// <summary>
    /// Compute the file-offset to a position in "page-space" by forwarding 
    /// past any page-boundary checksums (4 bytes at the end of each page)
    /// </summary>
    private ulong ToPhysicalOffset(ulong logicalOffset)
    {
      // Each page holds logicalPageSize data bytes plus a 4-byte checksum, so the logical offset
      // is split into whole pages and a remainder, and each whole page counts as physicalPageSize
      // bytes. With 1020 and 1024, logical offset 2500 gives 2 pages and a remainder of 460, so
      // the physical offset is 2*1024+460 = 2508. This only works after ExportPointClouds has set
      // both page sizes; while logicalPageSize is still zero the division throws.
      ulong ulCeilFileOffset = logicalOffset / (ulong)logicalPageSize;
      ulong ulSubPageOffset = logicalOffset - ulCeilFileOffset * (ulong)logicalPageSize;
      return ulCeilFileOffset * (ulong)physicalPageSize + ulSubPageOffset;
    }

    #region IExporter members

    public string DefaultFileExtension { get { return Resources.E57DefaultFileExtension; } }

    public string Description { get { return Resources.e57ExporterDescription; } }

    /// <summary>
    /// Each export produces one output file, at the path given by the caller.
    /// </summary>
    public bool ExportsOnlyOneFile { get { return true; } }

    public void Export(Brimeto.Vce.Interfaces.Client.IProject iProject, Brimeto.Vce.Data.Interfaces.IExportInputData inputData, string fileName)
    {
      // The cast throws InvalidCastException for any IProject that is not a Project. Exceptions
      // raised inside the main try block of ExportPointClouds never reach this caller.
      ExportPointClouds((Project)iProject, inputData, fileName);
    }

    public FileType ExportType { get { return FileType.None; } }

    public ExporterGroup Group
    {
      get { return ExporterGroup.PointCloud; }
    }

    public string ProblemDescription { get { return null; } }

    /// <summary>
    /// Progress event that can report the number between 0 and 100%
    /// </summary>
    public event ProgressEventHandler Progress;

    public IExporterSettings Settings
    {
      // No settings are exposed, and the setter ignores any value assigned to it.
      get { return null; }
      set { }
    }

    /// <summary>
    /// Returns Success as soon as the selection contains one PointCloud or PointCloudDataBlock,
    /// without checking the other items. Only when none is found does it return Failed, with a
    /// single error keyed by an empty string. On success both out parameters stay null.
    /// </summary>
    public ValidationResult ValidateData(Brimeto.Vce.Interfaces.Client.IProject iProject, Brimeto.Vce.Data.Interfaces.IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
    {
      confirmMessage = null;
      errorList = null;

      foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iDataObject in inputData.Selection)
      {
        var iPointCloud = iDataObject as PointCloud;
        if (iPointCloud != null)
          return ValidationResult.Success;

        var iPointCloudDataBlock = iDataObject as Brimeto.Vce.Data.RawData.PointCloudDataBlock;
        if (iPointCloudDataBlock != null)
          return ValidationResult.Success;
      }

      errorList = new SortedList();
      errorList.Add(string.Empty, Resources.NothingToExport);

      return ValidationResult.Failed;
    }

    #endregion

    #region private methods

    /// <summary>
    /// <para>Uses <see cref="progressEventArgs"/> to report progress.</para>
    /// </summary>
    /// <param name="value">Value of the progress</param>
    private void ReportProgress(int value)
    {
      // The same event-args instance is reused for every report, so a handler that keeps a
      // reference to it will later see newer percentages. The event is raised only when at least
      // one handler is attached.
      this.progressEventArgs.ProgressPercentage = value;
      if (Progress != null)
        Progress(this, progressEventArgs);
    }

    /// <summary>
    /// <para>Copies the data page by page and appends a CRC-32 checksum to every page</para>
    /// <para>Pages that already end with a checksum get a new one</para>
    /// </summary>
    private bool CopyWithChecksums(BinaryReader reader, string fileName, bool hasChecksums)
    {
      // Reads the input in chunks of logicalPageSize bytes and writes each chunk followed by its
      // CRC-32, so every output page is physicalPageSize bytes long. With hasChecksums set, the
      // input is already paged, and the 4 bytes after each chunk are dropped so that only the
      // fresh checksum is written. Returns false if the user cancels through the progress bar or
      // if any exception occurs, and true once the whole input has been copied.
      byte[] data = new byte[logicalPageSize];            // data block

      // The output file is created or truncated at once and closed in finally, so a cancelled or
      // failed copy still leaves a partial file for the caller to remove.
      BinaryWriter output = new BinaryWriter(File.Open(fileName, FileMode.Create));

      long ulCount, ulTotalCount;

      int reportProgress, lastReportedProgress = -1;

      ulCount = 0;
      // Progress spans two passes, so the page count is doubled and the first pass runs from 0
      // toward 50 percent. For example, an unpaged input of 10200 bytes gives 10 pages and a total
      // of 20, so the first pass reports 0, 5, and so on up to 45.
      ulTotalCount = reader.BaseStream.Length / logicalPageSize;

      // In the second pass the input is already paged, so its length divides exactly by
      // physicalPageSize. The counter starts at that page count and the last reported value is set
      // to 50, so progress continues from 50 toward 100 without reporting 50 again.
      if (hasChecksums)
      {
        // second pass, progress goes on from 50%
        ulTotalCount = reader.BaseStream.Length / physicalPageSize;
        ulCount = ulTotalCount;
        lastReportedProgress = 50;
      }

      ulTotalCount *= 2;

      try
      {
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          // The value is truncated to an integer, so SetProgress is called only when the whole
          // percentage changes.
          reportProgress = (int)Math.Truncate(ulCount * 100.0 / ulTotalCount);

          if (reportProgress != lastReportedProgress)
          {
            lastReportedProgress = reportProgress;
            // A true result from SetProgress is treated as a cancel request: the bar's title and
            // flag are reset and the copy stops with false.
            if (ProgressBar.CYRAREX_ProgressBar.SetProgress(reportProgress))
            {
              ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
              ProgressBar.CYRAREX_ProgressBar.Cancelled = false;
              return false;
            }
          }

          ulCount += 1;

          // The bytes left in the input decide whether a full page can be read. In the second pass
          // each page starts with at least 1024 bytes remaining, so this branch always reads a
          // full chunk there.
          ulong ulSize = (ulong)(reader.BaseStream.Length - reader.BaseStream.Position);
          if (ulSize >= (ulong)logicalPageSize)
          {
            // A regular chunk
            reader.ReadBytes(logicalPageSize).CopyTo(data, 0);
          }
          else
          {
            // The last chunk
            // Fill to end with nulls
            reader.ReadBytes((int)ulSize).CopyTo(data, 0);
            // A short last chunk is padded with zeros to a full page, so the output grows in whole
            // pages. For example, 100 leftover bytes become 100 data bytes, 920 zeros and a
            // checksum.
            new byte[(ulong)logicalPageSize - ulSize].CopyTo(data, (int)ulSize);
          }

          if (hasChecksums)
          {
            // skip the old checksum
            reader.ReadBytes(4);
          }

          var crc32 = new PointCloudDataBlock.Crc32();

          // The checksum covers exactly the padded logicalPageSize data bytes and never the old
          // checksum bytes.
          byte[] bytesCRC = crc32.ComputeHash(data);

          output.Write(data);
          // The checksum comes straight after the page data, which is the layout ToPhysicalOffset
          // assumes.
          output.Write(bytesCRC);
        }
        return true;
      }
      catch (Exception)
      {
        // Any exception, including a read or write failure, is turned into false instead of being
        // passed on.
        return false;
      }
      finally
      {
        output.Close();
      }
    }

    /// <summary>
    /// Write the file header of the document
    /// </summary>
    private void WriteFileHeader(BinaryWriter iFileWriter)
    {
      // Writes at the writer's current position. ExportPointClouds calls it at the start of the
      // empty temporary file and again at position 0 of the paged copy, where it overwrites the
      // first bytes of page 0 and leaves that page's old checksum in place. The fields are written
      // in the order the E57 header defines: signature, major and minor version, physical file
      // length, XML physical offset, XML logical length and page size.
      iFileWriter.Write(Encoding.UTF8.GetBytes(E57Format.E57Signature));

      iFileWriter.Write((uint)1);    // major version
      iFileWriter.Write((uint)0);    // minor version
      // On the first call this field still holds zero, or the value left by an earlier export on
      // the same instance. Only the second call writes the real paged length.
      iFileWriter.Write(filePhysicalLength);
      iFileWriter.Write(xmlPhysicalOffset);
      iFileWriter.Write(xmlLogicalLength);
      // PageSize is the physical page size including the checksum, the same value that
      // ExportPointClouds assigns to physicalPageSize.
      iFileWriter.Write(PageSize);   // pageSize (bytes)
    }

    /// <summary>
    /// Creates the E57 XML section
    /// </summary>
    private string CreateXmlSection(string name)
    {
      // Builds the XML in memory and returns it as a string, which ExportPointClouds encodes as
      // UTF-8 and appends after the binary section. It reads minPoint, maxPoint and pointCount, so
      // it must run after the first selection pass has filled them. New GUIDs are made on every
      // call, so each export gets its own file and point-group identity.
      StringBuilder builder = new StringBuilder(0x400);

      System.Guid imageGuid = Guid.NewGuid();
      System.Guid pointGroupGuid = Guid.NewGuid();

      System.Xml.XmlWriterSettings xmlwriterSettings = new System.Xml.XmlWriterSettings
      {
        Encoding = Encoding.UTF8,
        Indent = true,
        NamespaceHandling = NamespaceHandling.OmitDuplicates
      };

      // Because the writer targets a StringBuilder, the XML declaration names utf-16 whatever
      // Encoding is set to. The Replace at the end changes that name.
      System.Xml.XmlWriter xmlwriter = System.Xml.XmlWriter.Create(builder, xmlwriterSettings);

      xmlwriter.WriteStartElement("e57Root");
      // The namespace is written with the e57 prefix and becomes the default namespace through the
      // final Replace.
      xmlwriter.WriteAttributeString("xmlns", "e57", null, "http://www.astm.org/COMMIT/E57/2010-e57-v1.0");
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("formatName");
      xmlwriter.WriteAttributeString("type", "String");
      xmlwriter.WriteCData(E57Format.E57Signature);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("guid");
      xmlwriter.WriteAttributeString("type", "String");
      // GUIDs are written inside braces, using Guid.ToString's default format between them.
      xmlwriter.WriteCData("{" + imageGuid.ToString() + "}");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("versionMajor");
      xmlwriter.WriteAttributeString("type", "Integer");
      xmlwriter.WriteValue(1);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("versionMinor");
      xmlwriter.WriteAttributeString("type", "Integer");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("coordinateMetadata");  // Coordinate reference-system
      xmlwriter.WriteAttributeString("type", "String");
      xmlwriter.WriteCData("PROJCS[\"propg-default-3D\",PROJECTION[\"3D\"]]");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("extensionsXmlLogicalOffset");
      xmlwriter.WriteAttributeString("type", "String");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("creationDateTime");    // E57 standard (DateTime)
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("dateTimeValue");
      xmlwriter.WriteAttributeString("type", "Float");
      // The creation time is the number of seconds from a fixed reference instant to the current
      // UTC time, written as a float.
      TimeSpan span = (DateTime.UtcNow - new DateTime(1980, 1, 6));
      xmlwriter.WriteValue(string.Format("{0}", span.TotalSeconds));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("isAtomicClockReferenced");
      xmlwriter.WriteAttributeString("type", "Integer");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement();

      // Start PointCloud portion
      xmlwriter.WriteStartElement("data3D");
      xmlwriter.WriteAttributeString("type", "Vector");
      xmlwriter.WriteAttributeString("allowHeterogeneousChildren", "0");

      // Per pointgroup an own XML section
      xmlwriter.WriteStartElement("vectorChild");
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("guid");
      xmlwriter.WriteAttributeString("type", "String");
      xmlwriter.WriteCData("{" + pointGroupGuid.ToString() + "}");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("name");
      xmlwriter.WriteAttributeString("type", "String");
      xmlwriter.WriteCData(name);
      xmlwriter.WriteEndElement();

      // The intensity and colour limits are fixed to the range 0 to 1 and are not measured from
      // the data. The values read from the clouds are written unchanged.
      int lowLimit = 0;
      int highLimit = 1;

      // Section for the range of the intensities
      xmlwriter.WriteStartElement("intensityLimits");
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("intensityMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(lowLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("intensityMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(highLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement();

      // Section for the range of the colors
      xmlwriter.WriteStartElement("colorLimits");
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("colorRedMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(lowLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorRedMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(highLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorGreenMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(lowLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorGreenMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(highLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorBlueMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(lowLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorBlueMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteValue(highLimit);
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement();

      // Section for the bounds of the points, in cartesian coordinate system   
      xmlwriter.WriteStartElement("cartesianBounds");
      xmlwriter.WriteAttributeString("type", "Structure");

      xmlwriter.WriteStartElement("xMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      // These bounds come from the reader bounds collected in ExportPointClouds, widened by 2
      // units on each side. They stay NaN when no point cloud reader could be opened.
      xmlwriter.WriteValue(string.Format("{0}", this.minPoint.X));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("xMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteValue(string.Format("{0}", this.maxPoint.X));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("yMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteValue(string.Format("{0}", this.minPoint.Y));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("yMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteValue(string.Format("{0}", this.maxPoint.Y));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("zMinimum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteValue(string.Format("{0}", this.minPoint.Z));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("zMaximum");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteValue(string.Format("{0}", this.maxPoint.Z));
      xmlwriter.WriteEndElement();
      xmlwriter.WriteEndElement();

      // Common limits of all coordinates
      double lowLimitCoordinate = -this.maxPoint.X;
      double highLimitCoordinate = this.maxPoint.X;
      if (lowLimitCoordinate > this.minPoint.Y)
        lowLimitCoordinate = this.minPoint.Y;
      if (lowLimitCoordinate > this.minPoint.Z)
        lowLimitCoordinate = this.minPoint.Z;
      if (highLimitCoordinate < this.maxPoint.Y)
        highLimitCoordinate = this.maxPoint.Y;
      if (highLimitCoordinate < this.maxPoint.Z)
        highLimitCoordinate = this.maxPoint.Z;

      // Binary section of the points
      xmlwriter.WriteStartElement("points");
      xmlwriter.WriteAttributeString("type", "CompressedVector");
      // recordCount comes from pointCount, the entity count summed in the first selection pass.
      xmlwriter.WriteAttributeString("recordCount", pointCount.ToString());
      // fileOffset points to the compressed-vector section header, which ExportPointClouds writes
      // right after the 48-byte file header. That spot lies inside the first page, so its logical
      // and physical offsets are the same.
      xmlwriter.WriteAttributeString("fileOffset", "48");

      xmlwriter.WriteStartElement("prototype");
      xmlwriter.WriteAttributeString("type", "Structure");

      // Each coordinate is declared as a double, matching the 8-byte values in the data packets.
      // The same lower and upper limits are used for X, Y and Z.
      xmlwriter.WriteStartElement("cartesianX");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "double");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0}", lowLimitCoordinate));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0}", highLimitCoordinate));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("cartesianY");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "double");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0}", lowLimitCoordinate));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0}", highLimitCoordinate));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("cartesianZ");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "double");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0}", lowLimitCoordinate));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0}", highLimitCoordinate));
      xmlwriter.WriteEndElement();

      // The intensity and colour fields are single precision, matching the 4-byte floats written
      // per point. Their order here matches the order of the seven bytestreams in each data
      // packet.
      xmlwriter.WriteStartElement("intensity");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0:0.0}", lowLimit));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0:0.0}", highLimit));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorRed");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0:0.0}", lowLimit));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0:0.0}", highLimit));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorGreen");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0:0.0}", lowLimit));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0:0.0}", highLimit));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteStartElement("colorBlue");
      xmlwriter.WriteAttributeString("type", "Float");
      xmlwriter.WriteAttributeString("precision", "single");
      xmlwriter.WriteAttributeString("minimum", string.Format("{0:0.0}", lowLimit));
      xmlwriter.WriteAttributeString("maximum", string.Format("{0:0.0}", highLimit));
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement();  // prototype

      xmlwriter.WriteStartElement("codecs");
      xmlwriter.WriteAttributeString("type", "Vector");
      xmlwriter.WriteAttributeString("allowHeterogeneousChildren", "0");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement();  // points
      xmlwriter.WriteEndElement();  // vectorChild
      xmlwriter.WriteEndElement();  // data3D

      // No images are exported, so images2D is written as an empty vector.
      xmlwriter.WriteStartElement("images2D");
      xmlwriter.WriteAttributeString("type", "Vector");
      xmlwriter.WriteAttributeString("allowHeterogeneousChildren", "0");
      xmlwriter.WriteEndElement();

      xmlwriter.WriteEndElement(); //e57Root

      // Flush all content and close the writer & data stream
      xmlwriter.Close();

      // The Replace calls act on the whole text: they make the declaration name utf-8, matching
      // the bytes ExportPointClouds writes, and drop the e57 prefix from the namespace
      // declaration.
      return builder.ToString().Replace("utf-16", "utf-8").Replace("xmlns:e57", "xmlns");
    }

    /// <summary>
    /// Write multiple pointclouds into a single E57-file with intensities and color
    /// </summary>
    private void ExportPointClouds(Brimeto.Vce.Interfaces.Core.IProjectInternals project, Brimeto.Vce.Data.Interfaces.IExportInputData inputData, string fileName)
    {
      // 1 << 10 gives 1024-byte physical pages, which leaves 1020 data bytes after the 4-byte
      // checksum. These fields must be set before ToPhysicalOffset or CopyWithChecksums runs.
      physicalPageSize = (int)1 << PageSizeExponent;
      logicalPageSize = physicalPageSize - 4;

      BinaryWriter tempWriter = null;
      BinaryReader tempReader = null;

      // Two temporary files sit next to the output. The .tmp file holds the unpaged data and the
      // .temp file holds the first paged copy with its rewritten header; finally deletes whichever
      // of them exists.
      string tempWriteFile = fileName + ".tmp";
      string tempValidateFileName = fileName + ".temp";

      try
      {
        // Open binary output file
        tempWriter = new BinaryWriter(File.Open(tempWriteFile, FileMode.Create));

        Int64 totalPointsCount = 0;         // Amount of points in total in pointcloud

        // Geometrical boundaries from data
        minPoint.X = double.NaN;
        minPoint.Y = double.NaN;
        minPoint.Z = double.NaN;
        maxPoint.X = double.NaN;
        maxPoint.Y = double.NaN;
        maxPoint.Z = double.NaN;

        // Point coordinates (x, y, z of each point), intensities and colors
        float[] xyz = null;
        float[] intensities = null, reds = null, greens = null, blues = null;

        IImportedFile file = null;
        IPointCloudReader pointCloudReader = null;

        // First pass: sum the point counts and grow the bounding box. No point data is read here.
        foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in inputData.Selection)
        {
          var pointCloud = snapIn as PointCloud;
          var pointCloudDataBlock = snapIn as Brimeto.Vce.Data.RawData.PointCloudDataBlock;
          if (pointCloud == null && pointCloudDataBlock == null)
            continue;

          // For a PointCloud only the selected entities are counted. Its file and reader come from
          // the project's concordance lookup of its data block.
          if (pointCloud != null)
          {
            // use selected points
            totalPointsCount += pointCloud.GetSelectedGraphicEntitiesCount();
            file = project.Concordance.Lookup(pointCloud.PointCloudDataBlock) as IImportedFile;
            pointCloudReader = project.Concordance.Lookup(pointCloud.PointCloudDataBlock) as IPointCloudReader;
          }
          else if (pointCloudDataBlock != null)
          {
            // A data block serves as its own file and reader. Its count is the full entity count
            // of the first related PointCloudContainer's cloud, and it adds nothing when there is
            // no such container.
            file = pointCloudDataBlock;
            pointCloudReader = pointCloudDataBlock;

            // get the pointcloud from the data block object
            foreach (var obj in pointCloudDataBlock.RelatedObjects)
            {
              var container = obj as PointCloudContainer;
              if (container != null)
              {
                pointCloud = container.PointCloud;
                break;                
              }
            }
            
            if (pointCloud != null)
              totalPointsCount += pointCloud.GetGraphicEntitiesCount();
          }

          // Items whose file or reader cannot be resolved are skipped in both passes, so they
          // affect neither the bounds nor the packets. For a PointCloud, its count has already
          // been added by this point.
          if (file == null)
          {
            continue;
          }

          if (pointCloudReader == null)
          {
            continue;
          }

          var pointCloudFileName = file.FileProperties.FullName;

          try
          {
            // Bounds are only gathered when the reader opens. The finally block closes the reader
            // even when it did not open.
            if (pointCloudReader.GetPointCloudReader(pointCloudFileName, true))
            {
              Point3D minPt = pointCloudReader.MinPoint;
              Point3D maxPt = pointCloudReader.MaxPoint;

              if (pointCloud != null)
              {
                if (pointCloud.TransformMatrix != null)
                {
                  Matrix4D.TransformPoint(pointCloud.TransformMatrix, ref minPt);
                  Matrix4D.TransformPoint(pointCloud.TransformMatrix, ref maxPt);
                }
              }

              // Each axis is widened on its own, and each new extreme is stored with a 2-unit
              // margin. For example, a first cloud with minimum X 5 sets minPoint.X to 3. A second
              // cloud with minimum X 4 leaves it unchanged, since 3 is not greater than 4, while
              // one with minimum X 2 sets it to 0.
              if (double.IsNaN(this.minPoint.X) || this.minPoint.X > minPt.X)
                this.minPoint.X = minPt.X - 2;
              if (double.IsNaN(this.minPoint.Y) || this.minPoint.Y > minPt.Y)
                this.minPoint.Y = minPt.Y - 2;
              if (double.IsNaN(this.minPoint.Z) || this.minPoint.Z > minPt.Z)
                this.minPoint.Z = minPt.Z - 2;

              if (double.IsNaN(this.maxPoint.X) || this.maxPoint.X < maxPt.X)
                this.maxPoint.X = maxPt.X + 2;
              if (double.IsNaN(this.maxPoint.Y) || this.maxPoint.Y < maxPt.Y)
                this.maxPoint.Y = maxPt.Y + 2;
              if (double.IsNaN(this.maxPoint.Z) || this.maxPoint.Z < maxPt.Z)
                this.maxPoint.Z = maxPt.Z + 2;
            }
          }
          finally
          {
            pointCloudReader.Close();
          }
        }
        // The cast to uint keeps only the low 32 bits of the sum.
        pointCount = (uint)totalPointsCount;

        // The header written now holds placeholder values and reserves the first bytes of the
        // file. It is written again after paging.
        WriteFileHeader(tempWriter);

        // The XML is built now, from the bounds and count of the first pass, but written only
        // after the binary section, once its offset is known.
        string xmlString = CreateXmlSection(Path.GetFileNameWithoutExtension(fileName));

        byte oneByte = 0x01;
        byte[] reserved = new byte[7];

        ulong dataBlockLength = 0;
        // The data packets start right after the two headers. Both headers lie inside the first
        // 1020-byte page, so this logical offset is also the physical one.
        ulong dataPhysicalOffset = 80;     // file header (48 bytes) + section header (32 bytes)
        ulong dataBlockTotalLength = 0;

        // Start of point data-section
        long startOfSectionPosition = tempWriter.BaseStream.Position;

        // write section id and reserved data
        tempWriter.Write(oneByte);
        tempWriter.Write(reserved);

        // This will define the length of the section (empty for now)
        long sectionDataLengthPosition = tempWriter.BaseStream.Position;

        tempWriter.Write(dataBlockLength);
        tempWriter.Write(dataPhysicalOffset);
        tempWriter.Write(dataBlockTotalLength);

        // Second pass: reopen each resolvable item and stream its points into data packets, in the
        // same selection order as the first pass.
        foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iDataObject in inputData.Selection)
        {
          var iPointCloud = iDataObject as PointCloud;
          var iDataBlock = iDataObject as PointCloudDataBlock;

          if (iPointCloud == null && iDataBlock == null)
            continue;

          if (iPointCloud != null)
          {
            file = project.Concordance.Lookup(iPointCloud.PointCloudDataBlock) as IImportedFile;
            pointCloudReader = project.Concordance.Lookup(iPointCloud.PointCloudDataBlock) as IPointCloudReader;
          }
          else if (iDataBlock != null)
          {
            file = iDataBlock;
            pointCloudReader = iDataBlock;
          }

          if (file == null)
          {
            continue;
          }

          if (pointCloudReader == null)
          {
            continue;
          }

          try
          {
            string filename = file.FileProperties.FullName;
            if (pointCloudReader.GetPointCloudReader(filename, true))
            {
              // The reader's offset is copied here so it can be added to every point below.
              Point3D offset = new Point3D(pointCloudReader.Offset);

              ProgressBar.CYRAREX_ProgressBar.Cancelled = false;
              ProgressBar.CYRAREX_ProgressBar.Title = String.Format(Resources.ReadingPointCloud);

              int density = 1;

              int totalCount = 0;

              BitArray tSelectedVertex = null;
              BitArray tVisibleVertex = null;

              // A PointCloud exports only its selected vertices, at its own density. The counts
              // set here decide when the packet loop ends.
              if (iPointCloud != null)
              {
                density = iPointCloud.Density;
                tSelectedVertex = iPointCloud.GetSelectedVertices();
                tVisibleVertex = iPointCloud.GetVisibleVertices();
                totalCount = (int)iPointCloud.GetSelectedGraphicEntitiesCount();
              }
              else if (iDataBlock != null)
              {
                foreach (var obj in iDataBlock.RelatedObjects)
                {
                  var container = obj as PointCloudContainer;
                  if (container != null)
                  {
                    iPointCloud = container.PointCloud;
                    break;                    
                  }
                }
                if (iPointCloud != null)
                {
                  density = iPointCloud.Density;
                  // For a data block every vertex is marked as selected, and the selected-vertex
                  // count is used only for the array size. Without a container, iPointCloud stays
                  // null, the vertex arrays stay null and no packets are written for this item.
                  tSelectedVertex = new BitArray(iPointCloud.GetSelectedVertices().Count, true);  // all points
                  tVisibleVertex = iPointCloud.GetVisibleVertices();
                  totalCount = (int)iPointCloud.GetGraphicEntitiesCount();
                }
              }

              // Both arrays must exist before reading starts. This check also ensures that
              // iPointCloud is not null inside the loop below.
              if (tSelectedVertex != null)
              {
                if (tVisibleVertex != null)
                {
                  int points;
                  long totalCounted = 0;

                  ProgressBar.CYRAREX_ProgressBar.Title = String.Format(Resources.WritingE57File);
                  ProgressBar.CYRAREX_ProgressBar.Cancelled = false;

                  // Each call fills the reused arrays with the next batch and returns the batch
                  // size. The loop ends once a batch is empty and all expected points have been
                  // counted. A negative result sets totalCounted to totalCount, and continue then
                  // jumps to the loop condition, which ends the loop.
                  do
                  {
                    points = pointCloudReader.GetSelectedPointsWithIntensityColor(density,
                      PointCloudParticipation.pccpScene,
                      tSelectedVertex,
                      tVisibleVertex, ref xyz, ref intensities, ref reds, ref greens, ref blues);

                    if (points < 0)
                    {
                      totalCounted = totalCount;
                      continue;
                    }

                    if (points > 0)
                    {
                      // Each point takes 8 bytes per coordinate and 4 bytes per intensity or
                      // colour channel, so 3*8 + 4*4 = 40 bytes per point.
                      var coordinateBufferSize = (uint)(points * 8); // size of double == 8
                      var valueBufferSize = points * 4;              // size of float == 4

                      var bufferX = new byte[coordinateBufferSize];
                      var bufferY = new byte[coordinateBufferSize];
                      var bufferZ = new byte[coordinateBufferSize];

                      var bufferIntensity = new byte[valueBufferSize];
                      var bufferRed = new byte[valueBufferSize];
                      var bufferGreen = new byte[valueBufferSize];
                      var bufferBlue = new byte[valueBufferSize];

                      uint pX = 0, pY = 0, pZ = 0, pI = 0, pR = 0, pG = 0, pB = 0;

                      Point3D point = new Point3D();

                      for (var n = 0; n < points; n++)
                      {
                        totalCounted++;
                        point.X = xyz[n * 3];
                        point.Y = xyz[n * 3 + 1];
                        point.Z = xyz[n * 3 + 2];

                        // Each point is first shifted by the reader offset and then transformed,
                        // so the offset is applied in the cloud's own space.
                        if (!offset.IsUndefined)
                          point += offset;

                        if (iPointCloud.TransformMatrix != null)
                          Matrix4D.TransformPoint(iPointCloud.TransformMatrix, ref point);

                        float intensity = 0;
                        float red = 0;
                        float green = 0;
                        float blue = 0;

                        // A NaN intensity is written as 0.
                        if (!float.IsNaN(intensities[n]))
                          intensity = intensities[n];

                        // The colour is kept only when all three channels are numbers; otherwise
                        // all three are written as 0.
                        if (!float.IsNaN(reds[n]))
                          if (!float.IsNaN(greens[n]))
                            if (!float.IsNaN(blues[n]))
                            {
                              red = reds[n];
                              green = greens[n];
                              blue = blues[n];
                            }
                        // Write point
                        BitConverter.GetBytes(point.X).CopyTo(bufferX, pX);
                        BitConverter.GetBytes(point.Y).CopyTo(bufferY, pY);
                        BitConverter.GetBytes(point.Z).CopyTo(bufferZ, pZ);

                        // Write point intensity
                        BitConverter.GetBytes(intensity).CopyTo(bufferIntensity, pI);

                        // Write point color
                        BitConverter.GetBytes(red).CopyTo(bufferRed, pR);
                        BitConverter.GetBytes(green).CopyTo(bufferGreen, pG);
                        BitConverter.GetBytes(blue).CopyTo(bufferBlue, pB);

                        pX += 8;
                        pY += 8;
                        pZ += 8;
                        pI += 4;
                        pR += 4;
                        pG += 4;
                        pB += 4;
                      }

                      // logical length of the packet - 1
                      var packetLength = (ushort)((points * 40) + 19);

                      // 1. Data packet header
                      tempWriter.Write((byte)0x01);
                      tempWriter.Write((byte)0x00);
                      tempWriter.Write(packetLength);

                      // 2. Number of bytestreams
                      tempWriter.Write((ushort)7);

                      // 3. Length of each bytestream
                      tempWriter.Write((ushort)pX);
                      tempWriter.Write((ushort)pY);
                      tempWriter.Write((ushort)pZ);
                      tempWriter.Write((ushort)pI);
                      tempWriter.Write((ushort)pR);
                      tempWriter.Write((ushort)pG);
                      tempWriter.Write((ushort)pB);

                      // 4. Bytestreams
                      tempWriter.Write(bufferX);
                      tempWriter.Write(bufferY);
                      tempWriter.Write(bufferZ);
                      tempWriter.Write(bufferIntensity);
                      tempWriter.Write(bufferRed);
                      tempWriter.Write(bufferGreen);
                      tempWriter.Write(bufferBlue);
                    }
                    else if (pointCloudReader.GetCurrentPointCount == pointCloudReader.GetNumberOfPoints)
                    {
                      totalCounted = totalCount;
                    }
                  } while (points > 0 || totalCounted < totalCount);
                }
              }
            }
          }
          catch (Exception ex)
          {
            // The error is shown to the user and then rethrown. The outer catch ends the export
            // without reporting the error, and finally removes the temporary files.
            messageBox.ShowWarning(ex.Message, Resources.PTSExporterDescription, new Guid());
            throw;
          }
          finally
          {
            // The reader is closed after each item, whether it opened, failed or returned nothing.
            pointCloudReader.Close();
          }
        }

        // Calculate the data-section length by subtracting the datasection start position from
        // the current writerposition

        dataBlockTotalLength = (ulong)(tempWriter.BaseStream.Position - startOfSectionPosition);
        // The temporary file has no checksums yet, so its position is a logical offset. It is
        // converted to where the XML will land once pages get their checksums; for example, XML
        // starting at logical 5000 lands at 4*1024 + 920 = 5016.
        xmlPhysicalOffset = ToPhysicalOffset((ulong)tempWriter.BaseStream.Position);

        // encode xml and write it at the end of the file
        byte[] headerBytes = Encoding.UTF8.GetBytes(xmlString);
        // The logical length is the UTF-8 byte count, which differs from the string length when
        // the name contains non-ASCII characters.
        xmlLogicalLength = (ulong)headerBytes.Length;
        tempWriter.Write(headerBytes);

        // Write the total length of the section
        tempWriter.BaseStream.Seek(sectionDataLengthPosition, SeekOrigin.Begin);
        tempWriter.Write(dataBlockTotalLength);

        tempWriter.Close();
        tempWriter = null;

        // The file is reopened for reading so the unpaged data can be copied page by page.
        tempReader = new BinaryReader(File.Open(tempWriteFile, FileMode.Open));

        ProgressBar.CYRAREX_ProgressBar.Title = String.Format(Resources.ValidatingE57File);
        ProgressBar.CYRAREX_ProgressBar.SetProgress(0);

        // add checksums
        if (CopyWithChecksums(tempReader, tempValidateFileName, false))
        {
          tempReader.Close();

          tempWriter = new BinaryWriter(File.Open(tempValidateFileName, FileMode.Open));
          // The paged copy already has its final size, because the second pass neither adds nor
          // removes bytes, so this length is the real physical file length.
          filePhysicalLength = (ulong)tempWriter.BaseStream.Length;
          // FileMode.Open puts the writer at position 0, so the header overwrites the placeholder
          // values. The header is shorter than one page, so only page 0's data changes, and its
          // checksum no longer matches.
          WriteFileHeader(tempWriter);
          tempWriter.Close();

          tempReader = new BinaryReader(File.Open(tempValidateFileName, FileMode.Open));
          // renew the checksums of the updated header
          if (!CopyWithChecksums(tempReader, fileName, true))
          {
            if (File.Exists(fileName))
              File.Delete(fileName);
          }
        }
      }
      catch (Exception)
      {
        // Every exception ends the export quietly, and the caller gets no signal that it failed.
        return;
      }
      finally
      {
        // The progress bar is reset and any open streams are closed before the temporary files are
        // deleted, whichever path led here.
        ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
        ProgressBar.CYRAREX_ProgressBar.Cancelled = false;

        if (tempWriter != null)
          tempWriter.Close();

        if (tempReader != null)
          tempReader.Close();

        // always delete temp files
        if (File.Exists(tempWriteFile))
        {
          File.Delete(tempWriteFile);
        }

        if (File.Exists(tempValidateFileName))
        {
          File.Delete(tempValidateFileName);
        }

      }
    }

    #endregion

    #region ILicense members

    public Feature[] LicenseCodes
    {
      get
      {
        // A new array is built on every read, so a caller can change it without affecting later
        // reads.
        Feature[] features = new Feature[2];
        features[0] = Feature.CAD_TCT_MULTI_FUNCTION;
        features[1] = Feature.TSFS_EXPORTING_E57_FORMAT;
        return features;
      }
    }
    public bool IsLicenseValid()
    {
      // Both features are passed to the license server in one call, and CanUseFeature decides how
      // they combine.
      return ((ILicenseServer)Server.TheServer).CanUseFeature(LicenseCodes);
    }

    #endregion
  }

}
