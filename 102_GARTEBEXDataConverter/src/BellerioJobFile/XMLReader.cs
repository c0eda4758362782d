namespace GARTEBEX.Data.Converter.BellerioJobFile
{
  using GARTEBEX.Imaging.Model;
  using GARTEBEX.Imaging.Processor;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;

  using System.Xml.Linq;
  using Brimeto.Vce.Alignment.CrackModel;
  using Brimeto.Vce.Coordinates;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Data;
  using Brimeto.Vce.Data.Base;
  using Brimeto.Vce.Data.Import;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Data.ProjectionPlanes;
  using Brimeto.Vce.Data.RawData;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Graphics;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Geodetic.Optical;
  using Brimeto.Vce.Interfaces.RawData;
  using Brimeto.Vce.Interfaces.Topology;

  using ImagingPlane = GARTEBEX.Imaging.Model.Geometry.Plane;
  using ImagingPoint3D = GARTEBEX.Imaging.Model.Geometry.Point3D;
  using ProgressEventHandler = Brimeto.Vce.Data.Interfaces.ProgressEventHandler;

  /// <summary>
  /// XML reader.
  /// </summary>
  internal class XMLReader
  {
    #region Fields

    /// <summary>
    /// Generated orthographic images.
    /// </summary>
    private List<OrthographicImage> orthoImages;

    /// <summary>
    /// Number of processed images.
    /// </summary>
    private int currentProgress;

    /// <summary>
    /// Total number of images to process.
    /// </summary>
    private int totalCountFiles;

    /// <summary>
    /// Number of orthographic images generated so far.
    /// </summary>
    private uint numberOfGenerated;

    /// <summary>
    /// Instrument records.
    /// </summary>
    private IEnumerable<XElement> listInstruments;

    /// <summary>
    /// Station records.
    /// </summary>
    private IEnumerable<XElement> listStations;

    /// <summary>
    /// Image records.
    /// </summary>
    private IEnumerable<XElement> listOrthos;

    /// <summary>
    /// Surface records.
    /// </summary>
    private IEnumerable<XElement> listSurfaces;

    /// <summary>
    /// Point records.
    /// </summary>
    private IEnumerable<XElement> listEdmMeasurements;

    /// <summary>
    /// Back bearing records.
    /// </summary>
    private IEnumerable<XElement> listBackSights;

    /// <summary>
    /// Limits the number of orthographic images generated at the same time.
    /// </summary>
    private SemaphoreSlim parallelSemaphore = new SemaphoreSlim(10);

    #endregion // Fields

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="T:XMLReader"/> class.
    /// </summary>
    public XMLReader()
    {
    }
    #endregion // Constructor

    #region Properties

    /// <summary>
    /// Event raised when progress is changed.
    /// </summary>
    public ProgressEventHandler ProgressChanged;

    /// <summary>
    /// Object list to select in software
    /// </summary>
    public List<uint> ObjectToSelect { get; private set; }

    /// <summary>
    /// Gets or sets the PostImportUICommand
    /// </summary>
    public string PostImportUICommand { get; private set; }
    #endregion // Properties

    /// <summary>
    /// Reads XML file.
    /// </summary>
    /// <param name="filePath">Source file path.</param>
    /// <param name="pro">Project</param>
    /// <returns>Imported file data.</returns>
    public IImportedFile ReadXMLFile(string filePath, Project pro)
    {
      RawDataBlock file = null;

      if (!Environment.Is64BitProcess)
      {
        return file;
      }

      List<Task> parallelTask = new List<Task>();

      this.ObjectToSelect = new List<uint>();
      this.orthoImages = new List<OrthographicImage>();

      XDocument xml = XDocument.Load(filePath);
      string dirPath = Path.GetDirectoryName(filePath);

      this.CreateTemporaryRawDataFile(pro, filePath, ref file);

      if (!this.ValidateXML(xml))
      {
        throw new ImportException(string.Format("{0}", StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_XMLErrorMessage));
      }

      // Obtain the list of measurement
      this.totalCountFiles = this.listOrthos.Count();

      this.currentProgress = 0;
      this.numberOfGenerated = 0;
      Directory.CreateDirectory(CracksFunction.GetUniqueFolderName(
        string.Concat(CracksFunction.GetProjectFolder(true), "\\", Path.GetFileName(dirPath)),
        true,
        false,
        true));

      // Create total station
      foreach (XElement xmlStation in this.listStations)
      {
        RDTotalStation ts = null;
        RDCoordinate tsCoordinate = null;
        RDCoordinate backSightCoordinate = null;
        double backsightHorAngle = 0;
        string stationName;

        if (!this.CreateRDTotalStation(pro, xmlStation, this.listBackSights, ref this.listEdmMeasurements, ref file, ref ts, ref tsCoordinate, ref backSightCoordinate, ref backsightHorAngle))
        {
          throw new ImportException(string.Format("{0}", StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_StationImportErrorMessage));
        }

        stationName = xmlStation.Attribute(XName.Get("ID")).Value;
        double backSightAngle = 0;
        double zenithAngle = 0;
        foreach (XElement empInfo in this.listInstruments)
        {
          if (string.Compare(xmlStation.Element(XName.Get("StationName")).Value, empInfo.Attribute(XName.Get("ID")).Value) == 0)
          {
            var backsight = empInfo.Element(XName.Get("BackSight"));
            var zenith = empInfo.Element(XName.Get("Face1HorizontalCircle"));

            if (backsight != null)
            {
              if (!double.TryParse(backsight.Value, out backSightAngle))
              {
                return null;
              }
            }

            if (zenith != null)
            {
              if (!double.TryParse(zenith.Value, out zenithAngle))
              {
                return null;
              }
            }

            break;
          }
        }

        this.CollectStationInformation(
          this.listOrthos,
          dirPath,
          stationName,
          backsightHorAngle,
          backSightAngle,
          zenithAngle,
          ts,
          tsCoordinate,
          ref this.listEdmMeasurements,
          ref this.listSurfaces,
          ref file,
          ref parallelTask,
          pro);
      }

      foreach (var value in this.listSurfaces)
      {
        this.CreatePlane(value, Point3D.Undefined, pro, ref this.listEdmMeasurements);
      }

      foreach (var point in this.listEdmMeasurements)
      {
        this.CollectMeasurementInformation(point, pro, ref file, null);
      }

      this.WaitForTasks(parallelTask);

      // Order Orthographics
      foreach (OrthographicImage ortho in this.orthoImages.OrderBy(x => x.Id))
      {
        this.CreateOrthoReferencedImageFromNJF(ortho, pro);
      }

      file.Process();

      return file;
    }

    #region Inspections

    /// <summary>
    /// Validates the XML
    /// </summary>
    /// <param name="xml">XDocument need to be validage</param>
    /// <returns>valid or not</returns>
    private bool ValidateXML(XDocument xml)
    {
      XElement root;
      try
      {
        root = (xml.FirstNode as XElement).FirstNode as XElement;
      }
      catch
      {
        return false;
      }

      this.listInstruments = root.Elements(XName.Get("InstrumentRecord"));
      this.listStations = root.Elements(XName.Get("StationRecord"));
      this.listOrthos = root.Elements(XName.Get("ImageRecord"));
      this.listSurfaces = root.Elements(XName.Get("SurfaceRecord"));
      this.listEdmMeasurements = root.Elements(XName.Get("PointRecord"));
      this.listBackSights = root.Elements(XName.Get("BackBearingRecord"));

      return true;
    }

    /// <summary>
    /// Waits for the semaphore and in the meantine send information back to the ui
    /// </summary>
    /// <param name="tasks">Parallel task being waited on.</param>
    private void WaitForTasks(List<Task> tasks)
    {
      int period = 100;
      bool arePriorityTasksDone = false;
      while (!arePriorityTasksDone)
      {
        arePriorityTasksDone = true;
        this.ProgressUpdate(this.currentProgress, this.totalCountFiles);

        Thread.Sleep(period);

        foreach (Task task in tasks)
        {
          arePriorityTasksDone &= task.IsCompleted;
        }
      }
    }

    #endregion // Inspections

    #region Creators

    /// <summary>
    /// Creates the raw data block that receives the imported data and copies the source file for it.
    /// </summary>
    /// <param name="project">Project object.</param>
    /// <param name="filePath">Source file path.</param>
    /// <param name="file">Created raw data block.</param>
    private void CreateTemporaryRawDataFile(Project project, string filePath, ref RawDataBlock file)
    {
      RawDataContainer container = RawDataContainer.ProvideRawDataContainer(project);
      file = (RawDataBlock)container.Add(typeof(RawDataBlock));
      file.FileProperties.FullName = string.Concat(
        CracksFunction.GetUniqueSnapInName(project, Path.GetFileNameWithoutExtension(filePath), false, true, false),
        Path.GetExtension(filePath));
      File.Copy(filePath, file.FileProperties.FullName, true);
    }

    /// <summary>
    /// Collects station information from XML file.
    /// </summary>
    /// <param name="measurementRecord">Image records</param>
    /// <param name="location">Location of measurement file</param>
    /// <param name="stationName">name of station</param>
    /// <param name="stationAngle">Station angle.</param>
    /// <param name="backSightAngle">Back sight value of the instrument.</param>
    /// <param name="rollAngle">Face 1 horizontal circle value of the instrument.</param>
    /// <param name="station">Station object</param>
    /// <param name="point">Point coords</param>
    /// <param name="pointRecords">point records</param>
    /// <param name="surfaceRecords">surface records</param>
    /// <param name="camerapool">Register image station</param>
    /// <param name="parallelTaskList">parallel task list</param>
    /// <param name="pro">Project object.</param>
    private void CollectStationInformation(
      IEnumerable<XElement> measurementRecord,
      string location,
      string stationName,
      double stationAngle,
      double backSightAngle,
      double rollAngle,
      RDTotalStation station,
      RDCoordinate point,
      ref IEnumerable<XElement> pointRecords,
      ref IEnumerable<XElement> surfaceRecords,
      ref RawDataBlock camerapool,
      ref List<Task> parallelTaskList,
      Project pro)
    {
      ProjectionPlane currentProjection = null;

      foreach (XElement images in measurementRecord)
      {
        // Check for matching station code for image
        if (string.Compare(stationName, images.Element(XName.Get("StationID")).Value) == 0)
        {
          RDReferencedImage image = this.CreateImageStation(images, location, station, stationAngle, pro, ref camerapool);

          if (image == null)
          {
            throw new ImportException(string.Format("{0}", StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_ImageImportErrorMessage));
          }

          // If is null
          if (currentProjection == null)
          {
            List<XElement> recordsToRemove = new List<XElement>();

            // Find the surface for the image
            foreach (var empInfo in surfaceRecords)
            {
              XElement angle = images.Element(XName.Get("StationID"));
              XElement backAngle = empInfo.Element(XName.Get("StationID"));

              if (angle != null && backAngle != null)
              {
                if (string.Compare(angle.Value, backAngle.Value) == 0)
                {
                  currentProjection = this.CreatePlane(empInfo, point.Coordinate.Position, pro, ref pointRecords);
                  recordsToRemove.Add(empInfo);
                }
              }
            }

            surfaceRecords = surfaceRecords.Except(recordsToRemove);
          }

          this.CreateImage(ref parallelTaskList, image, currentProjection, point.Coordinate.Position, station.RawInstrumentHeight, stationAngle, backSightAngle, rollAngle, pro);

          this.ProgressUpdate(this.currentProgress, this.totalCountFiles);
        }
      }
    }

    /// <summary>
    /// Reads time stamp.
    /// </summary>
    /// <param name="timestampRecord">XML element node</param>
    /// <returns>DateTime value</returns>
    private DateTime ReadTimeStamp(XElement timestampRecord)
    {
      return DateTime.Parse(timestampRecord.Attribute(XName.Get("TimeStamp")).Value);
    }

    /// <summary>
    /// Finds the point records of a station and creates their coordinates.
    /// </summary>
    /// <param name="codeId">station code</param>
    /// <param name="pointName">Name of the created point.</param>
    /// <param name="timeStamp">Time Stamp</param>
    /// <param name="project">Project object</param>
    /// <param name="measurementRecord">XML file information that is being selected</param>
    /// <param name="camerapool">RawData block</param>
    /// <returns>Created point.</returns>
    private RDCoordinate FindPointCoordinates(string codeId, string pointName, DateTime timeStamp, Project project, ref IEnumerable<XElement> measurementRecord, ref RawDataBlock camerapool)
    {
      List<XElement> targetRecordsToRemove = new List<XElement>();
      RDCoordinate point = null;

      foreach (XElement measurement in measurementRecord)
      {
        string recordCodeId = measurement.Element(XName.Get("Station")).Value;
        if (string.Compare(codeId, recordCodeId) == 0)
        {
          // Create Point 
          point = this.CollectMeasurementInformation(measurement, project, ref camerapool, pointName);

          // Mark records for removal
          targetRecordsToRemove.Add(measurement);
        }
      }

      // Find records to process
      measurementRecord = measurementRecord.Except(targetRecordsToRemove);
      return point;
    }

    /// <summary>
    /// Collect measurement.
    /// </summary>
    /// <param name="measurement">Measurement data.</param>
    /// <param name="project">Project object.</param>
    /// <param name="facepool">Container.</param>
    /// <param name="codeName">Code name.</param>
    /// <returns>Collected coordinates.</returns>
    private RDCoordinate CollectMeasurementInformation(
      XElement measurement,
      Project project, 
      ref RawDataBlock facepool,
      string codeName = null)
    {
      double north = double.NaN;
      double east = double.NaN;
      double elevation = double.NaN;
      XElement gridElement = null;

      // Take out grid point
      gridElement = measurement.Element(XName.Get("Grid"));

      // Take out values
      this.ReadCoordinates(gridElement, ref north, ref east, ref elevation);

      if (string.IsNullOrEmpty(codeName))
      {
        codeName = CracksFunction.GetUniqueSnapInName(project, measurement.Element(XName.Get("Station")).Value, false, true, false);
      }

      RDCoordinate rdPoint = (RDCoordinate)facepool.CreateRawDataCoordinate(codeName, typeof(RDCoordinate).GUID);
      rdPoint.PointID = codeName;
      rdPoint.TimeStampLocal = this.ReadTimeStamp(measurement);
      rdPoint.Coordinate = (ResultCoordinate)this.DefineCoordinates(north, east, elevation, CoordQuality.Good);

      return rdPoint;
    }

    /// <summary>
    /// Define the coordinates value you would like to store.
    /// </summary>
    /// <param name="hor1">1st coordinate</param>
    /// <param name="hor2">2nd coordinate</param>
    /// <param name="ver">3rd coordinate</param>
    /// <param name="quality">quality of the points</param>
    /// <returns>Coordinate to be stored.</returns>
    private ICoordinate DefineCoordinates(double hor1, double hor2, double ver, CoordQuality quality)
    {
      if (double.IsNaN(hor1) && double.IsNaN(hor2) && double.IsNaN(ver))
      {
        return null;
      }
      else if (double.IsNaN(ver))
      {
        return new Imported(CoordSystem.Site, hor1, hor2, quality);
      }
      else if (double.IsNaN(hor1) || double.IsNaN(hor2))
      {
        return new Imported(CoordSystem.Site, ver, quality, CoordComponentType.Elevation);
      }
      else
      {
        return new Imported(CoordSystem.Site, hor1, hor2, quality, ver, quality, CoordComponentType.Elevation);
      }
    }

    /// <summary>
    /// Create total station from the available list.
    /// </summary>
    /// <param name="project">Project object.</param>
    /// <param name="entry">XML Entry record.</param>
    /// <param name="rdBackSightCoordinates">Back bearing records</param>
    /// <param name="pointRecords">Point records</param>
    /// <param name="file">print information raw data point</param>
    /// <param name="station">Total station object.</param>
    /// <param name="stationCoordinates">Total station coordinates</param>
    /// <param name="backSightCoordinates">Back sight coordinates</param>
    /// <param name="backSightAngle">back sight angle</param>
    /// <returns>Is Success of missing data.</returns>
    private bool CreateRDTotalStation(
      Project project,
      XElement entry,
      IEnumerable<XElement> rdBackSightCoordinates,
      ref IEnumerable<XElement> pointRecords,
      ref RawDataBlock file,
      ref RDTotalStation station,
      ref RDCoordinate stationCoordinates,
      ref RDCoordinate backSightCoordinates,
      ref double backSightAngle)
    {
      string code = null;
      string stationNumber = null;
      station = this.RDStation(project, entry, ref file, ref stationNumber);

      if (station == null)
      {
        return false;
      }

      stationCoordinates = this.FindPointCoordinates(stationNumber, ((RDPoint)station).PointID, ((RDPoint)station).TimeStampLocal, project, ref pointRecords, ref file);
      if (stationCoordinates == null)
      {
        return false;
      }

      RDAzimuth azimuth = this.CreateRDAzimuthMeasurements(project, stationNumber, station, rdBackSightCoordinates, ref file, ref backSightAngle, ref code);
      if (azimuth == null)
      {
        return false;
      }

      RDTSOrientation orientation = this.CreateRDOrientationObservation(station, ref file);
      this.CreateRDMeasurements(azimuth, station, orientation, ref file);

      backSightCoordinates = this.FindPointCoordinates(code, ((RDPoint)azimuth).PointID, ((RDPoint)azimuth).TimeStampLocal, project, ref pointRecords, ref file);
      if (backSightCoordinates == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Creates the total station of a station record.
    /// </summary>
    /// <param name="project">Project object.</param>
    /// <param name="entry">Station record.</param>
    /// <param name="file">Raw data block.</param>
    /// <param name="stationName">Output station name.</param>
    /// <returns>Total station, or null when the instrument height is missing.</returns>
    private RDTotalStation RDStation(Project project, XElement entry, ref RawDataBlock file, ref string stationName)
    {
      DateTime timeStamp = this.ReadTimeStamp(entry);
      double instrumentHeight;

      XElement nameElement = entry.Element(XName.Get("StationName"));
      stationName = nameElement.Value;

      if (!double.TryParse(entry.Element(XName.Get("TheodoliteHeight")).Value, out instrumentHeight))
      {
        return null;
      }

      RDTotalStation station = (RDTotalStation)file.CreateRawData(typeof(RDTotalStation).GUID);
      ((RDPoint)station).PointID = CracksFunction.GetUniqueSnapInName(project, stationName, false, true, false);
      station.RawInstrumentHeight = instrumentHeight;
      ((RDPoint)station).TimeStampLocal = timeStamp;
      station.HeightMethod = HeightMeasurementMethod.InstrumentHeight;
      station.SetupType = SetupType.Standard;
      ((RDImageStation)station).ApplyCurvature = false;
      ((RDImageStation)station).ApplyRefraction = false;
      return station;
    }

    /// <summary>
    /// Create azimuth.
    /// </summary>
    /// <param name="project">Project object.</param>
    /// <param name="stationRecordToSearch">Station string to match coordinates.</param>
    /// <param name="station">Total station.</param>
    /// <param name="backSightCoordinates">Back bearing records.</param>
    /// <param name="camerapool">Data pool.</param>
    /// <param name="backSightAngle">Resultant backsight angle.</param>
    /// <param name="code">Output station code.</param>
    /// <returns>Instance of RAZimuth.</returns>
    private RDAzimuth CreateRDAzimuthMeasurements(
      Project project,
      string stationRecordToSearch,
      RDTotalStation station,
      IEnumerable<XElement> backSightCoordinates,
      ref RawDataBlock camerapool,
      ref double backSightAngle,
      ref string code)
    {
      foreach (XElement empInfo in backSightCoordinates)
      {
        XElement stationItem = empInfo.Element(XName.Get("StationName"));
        if (string.Compare(stationRecordToSearch, stationItem.Value) == 0)
        {
          code = empInfo.Element(XName.Get("StationID")).Value;
          if (!double.TryParse(empInfo.Element(XName.Get("BackSight")).Value, out backSightAngle))
          {
            return null;
          }

          string pointID = CracksFunction.GetUniqueSnapInName(project, code, false, true, false);
          RDAzimuth azimuth = (RDAzimuth)camerapool.CreateRawDataObs(
            station,
            typeof(RDAzimuth).GUID,
            pointID);
          azimuth.PointID = pointID;

          azimuth.SetAzimuth(0, Brimeto.Vce.Interfaces.Units.AzimuthType.Grid, RawDataStatus.Normal);

          return azimuth;
        }
      }

      return null;
    }

    /// <summary>
    /// Setup Total Station Orientation Observed data point.
    /// </summary>
    /// <param name="station">total station</param>
    /// <param name="raw">point information</param>
    /// <returns>Instance of RDTSOrientation.</returns>
    private RDTSOrientation CreateRDOrientationObservation(RDTotalStation station, ref RawDataBlock raw)
    {
      RDTSOrientation off = (RDTSOrientation)raw.CreateRawData(typeof(RDTSOrientation).GUID);
      station.AddOrientation(off);
      return off;
    }

    /// <summary>
    /// Creates RD Total Stattion measurement data.
    /// </summary>
    /// <param name="variable1">Azimuth</param>
    /// <param name="station">total station</param>
    /// <param name="variable3">orientation</param>
    /// <param name="container">container</param>
    /// <returns>Instance of RDTSObservation.</returns>
    private RDTSObservation CreateRDMeasurements(RDAzimuth variable1, RDTotalStation station, RDTSOrientation variable3, ref RawDataBlock container)
    {
      RDTSObservation observation = (RDTSObservation)container.CreateRawDataObs(station, typeof(RDTSObservation).GUID, variable1.PointID);
      observation.TimeStampLocal = station.TimeStampLocal;
      observation.SetHzCircleReading(variable1.Azimuth);
      observation.SetObservationType(RDTSObservationType.Point);
      observation.SetVCircleReading(0);
      observation.SetEDMDistance(double.NaN, RawDataStatus.Normal);
      observation.SetHeightMeasurementMethod(HeightMeasurementMethod.InstrumentHeight);
      observation.SetRawTargetHeight(0);
      observation.SetPrismType(0);
      observation.IsBackSight = true;
      observation.ObservationUse = RDTSObservationUse.Use;
      variable3.SetBacksightObservation(observation);
      return observation;
    }

    /// <summary>
    /// Create Image Station from stations.
    /// </summary>
    /// <param name="measurementStations">Image record of the station.</param>
    /// <param name="location">File section.</param>
    /// <param name="station">station object</param>
    /// <param name="angle">Station Angle.</param>
    /// <param name="pro">Project object.</param>
    /// <param name="camerapool">Stores image object</param>
    /// <returns>Image Station Measurements.</returns>
    private RDReferencedImage CreateImageStation(XElement measurementStations, string location, RDTotalStation station, double angle, Project pro, ref RawDataBlock camerapool)
    {
      double angleHorizontal, angleVertical;
      double pixelSize;

      // validate nath for file
      string pictureName = measurementStations.Element(XName.Get("FileName")).Value;
      var srcPath = Path.Combine(location, pictureName);
      if (!IsInsideFolder(location, srcPath))
      {
        return null;
      }

      var newpath = string.Concat(
        CracksFunction.GetUniqueSnapInName(pro, Path.GetFileNameWithoutExtension(pictureName), false, true, true),
        Path.GetExtension(pictureName));
      var path = CracksFunction.GetProjectFolder(true);
      var destinationPath = Path.Combine(path, Path.GetFileName(newpath));
      var originalPhotoPath = Path.Combine(path, Path.GetFileName(newpath));

      // Take out dimensions
      int actualWidth;
      int actualHeight;

      using (System.Drawing.Bitmap orgImage = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(srcPath)))
      {
        actualWidth = orgImage.Width;
        actualHeight = orgImage.Height;
      }

      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      if (File.Exists(srcPath))
      {
        File.Copy(srcPath, destinationPath, true);
      }
      else
      {
        return null;
      }

      // Try to parse horizontal angle, if it is null means we should stop the creation of image completely
      string angleHorNumber = measurementStations.Element(XName.Get("HorizontalAngle")).Value;
      if (!double.TryParse(angleHorNumber, out angleHorizontal))
      {
        return null;
      }

      // Try to parse vertical angle, if it is null means we should stop the creation of image completely
      string verAngleNumber = measurementStations.Element(XName.Get("VerticalAngle")).Value;
      if (!double.TryParse(verAngleNumber, out angleVertical))
      {
        return null;
      }

      RDReferencedImage image;
      RDMediaFile mediaFile;
      mediaFile = (RDMediaFile)camerapool.CreateRawData(typeof(RDReferencedImage).GUID);
      image = (RDReferencedImage)mediaFile;
      image.Camera = this.CreateTotalStationCamera(ref camerapool, actualWidth, actualHeight);

      image.RawHzCircleReading = ((angleHorizontal - angle) * 200) / 180;
      image.RawVtCircleReading = (angleVertical * 200) / 180;
      image.WidthPixels = actualWidth;
      image.HeightPixels = actualHeight;
      image.SourceColumn = actualWidth;
      image.SourceRow = actualHeight;
      image.SourceWidth = actualWidth;
      image.SourceHeight = actualHeight;

      pixelSize = image.ImagePixelSize;

      if (pixelSize < 0.0005)
        image.StackingPriority = 4;
      else if (pixelSize < 0.001)
        image.StackingPriority = 2;
      else if (pixelSize < 0.002)
        image.StackingPriority = 3;
      else if (pixelSize < 0.005)
        image.StackingPriority = 1;
      else
        image.StackingPriority = 0;

      image.ImageType = Brimeto.Vce.Interfaces.Imaging.ImageType.Ordinary;
      image.Transparency = null;
      image.PictureDownSampling = null;
      image.DisplayInGrayscale = null;
      mediaFile.FileProperties.FullName = originalPhotoPath;
      mediaFile.FileProperties.AutoRefresh = true;
      ((RDImageStation)station).AddRelatedFile(mediaFile);

      image.Station.SetPositionAndOrientation(
          new Point3D(((RDImageStation)station).Position),
          new BiVector3D(0, 0, 0));

      image.UpdateImageGraphic();

      return image;
    }

    /// <summary>
    /// Checks whether a path lies within a folder.
    /// </summary>
    /// <param name="folder">Base folder; empty means the current folder.</param>
    /// <param name="path">Path to check.</param>
    /// <returns>True when the path is inside the folder.</returns>
    private static bool IsInsideFolder(string folder, string path)
    {
      string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
      if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        root += Path.DirectorySeparatorChar;
      }

      string fullPath = Path.GetFullPath(path);
      return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Create total station camera.
    /// </summary>
    /// <param name="inputPool">container</param>
    /// <param name="x">width</param>
    /// <param name="y">height</param>
    /// <returns>Image of total station camera</returns>
    private ICamera CreateTotalStationCamera(ref RawDataBlock inputPool, int x, int y)
    {
      RDCamera cameras = (RDCamera)inputPool.CreateRawData(typeof(RDCamera).GUID);
      cameras.CK = 35;
      cameras.Kappa = 0;
      cameras.Phi = 0;
      cameras.Omega = 0;
      cameras.S0 = 0;
      cameras.C0 = 0;
      cameras.Z0 = 0;
      cameras.I = 0;
      cameras.K1 = 0;
      cameras.P1 = 0;
      cameras.P2 = 0;
      cameras.PixelSize = 1;
      cameras.MaxColumns = x;
      cameras.MaxRows = y;
      cameras.X0 = -cameras.MaxColumns * cameras.PixelSize;
      cameras.Y0 = cameras.MaxRows * cameras.PixelSize;
      return cameras;
    }

    /// <summary>
    /// Create Ortho Correction Parameters
    /// </summary>
    /// <param name="variable">Referenced image.</param>
    /// <param name="plane">plane.</param>
    /// <param name="target">target</param>
    /// <param name="constant">Instrument height added to the target elevation.</param>
    /// <param name="backSight">BackSight bearing that was set</param>
    /// <param name="pixelSize">Magnification ratio.</param>
    /// <param name="pixelRotation">Sensor rotation in degrees.</param>
    /// <param name="pro">Project file.</param>
    /// <returns>Orthographic image correction paramters.</returns>
    private OrthographicCorrectionParameters CreateOrthoCalibration(RDReferencedImage variable, ProjectionPlane plane, Point3D target, double constant, double backSight, double pixelSize, double pixelRotation, Project pro)
    {
      var rdVar = variable.Camera as RDCamera;
      if (rdVar == null || plane == null)
      {
        return null;
      }

      ImagingPoint3D collocationPoint = new ImagingPoint3D();
      ImagingPlane projectedPlane = default(ImagingPlane);
      string path;
      string pathDir;
      string imagePath;
      ImagingPoint3D form1coll;
      ImagingPlane form1plan;

      TotalStationCameraParameters camera = new TotalStationCameraParameters()
      {
        FocalLengthActualMeters = -rdVar.CK,
        FocalLengthBaseMeters = -rdVar.CK,
        MagnificationRatio = pixelSize,
        SensorWidthPixels = rdVar.MaxColumns,
        SensorHeightPixels = rdVar.MaxRows,
        SensorOffsetXPixels = 0,
        SensorOffsetYPixels = 0,
        SensorWidthMeters = -rdVar.X0,
        SensorHeightMeters = rdVar.Y0,
        SensorRollDegrees = pixelRotation,
      };

      collocationPoint.X = target.Y;
      collocationPoint.Y = target.X;
      collocationPoint.Z = target.Z + constant;
      form1coll = collocationPoint;

      var pl = plane.Plane;
      projectedPlane.A = pl.normal.Y;

      pl = plane.Plane;
      projectedPlane.B = pl.normal.X;

      pl = plane.Plane;
      projectedPlane.C = pl.normal.Z;

      pl = plane.Plane;
      projectedPlane.D = -pl.normal.Y * plane.Origin.Y - pl.normal.X * plane.Origin.X - pl.normal.Z * plane.Origin.Z;

      form1plan = projectedPlane;

      path = Path.GetFileName(((RDRelatedFile)variable).FileProperties.FilePath);
      pathDir = CracksFunction.GetProjectFolder(true);
      imagePath = Path.Combine(pathDir, path);
      var newPath = Path.Combine(pathDir, CracksFunction.GetUniqueImageName(pro, path, ".png", "Ortho_", false));

      return new OrthographicCorrectionParameters()
      {
        Camera = camera,
        Center = form1coll,
        ProjectedPlane = form1plan,
        OriginalImagePath = imagePath,
        OrthoImagePath = newPath,
        HorizontalAngle = variable.RawHzCircleReading,
        VerticalAngle = variable.RawVtCircleReading,
        BackSightAngle = backSight,
      };
    }

    /// <summary>
    /// Create projection plane.
    /// </summary>
    /// <param name="measurement">Surface record.</param>
    /// <param name="point">Point of ortho projection.</param>
    /// <param name="pro">Proejct file.</param>
    /// <param name="camerapool">Point records</param>
    /// <returns>Projection plane.</returns>
    private ProjectionPlane CreatePlane(XElement measurement, Point3D point, Project pro, ref IEnumerable<XElement> camerapool)
    {
      List<Point3D> varPoint = new List<Point3D>();
      IEnumerable<XElement> orientation = measurement.Element(XName.Get("SurfaceDefinitionPoints")).Elements(XName.Get("PointID"));
      List<XElement> recordsToRemove = new List<XElement>();
      foreach (XElement tag in orientation)
      {
        foreach (XElement m in camerapool)
        {
          if (string.Compare(tag.Value, m.Attribute(XName.Get("ID")).Value) == 0)
          {
            double valueY = double.NaN;
            double valueX = double.NaN;
            double valueZ = double.NaN;

            XElement gridElement = m.Element(XName.Get("Grid"));
            this.ReadCoordinates(gridElement, ref valueY, ref valueX, ref valueZ);

            // Arrange the points to sub-surface coordinates
            varPoint.Add(new Point3D(valueX, valueY, valueZ));
            recordsToRemove.Add(m);
            break;
          }
        }
      }

      camerapool = camerapool.Except(recordsToRemove);
      return CracksFunction.CreateProjectionPlane(varPoint, pro, point);
    }

    /// <summary>
    /// Reads the coordinates of a grid element.
    /// </summary>
    /// <param name="gridElement">Grid element.</param>
    /// <param name="north">North value, NaN when missing.</param>
    /// <param name="east">East value, NaN when missing.</param>
    /// <param name="elevation">Elevation value, NaN when missing.</param>
    private void ReadCoordinates(XElement gridElement, ref double north, ref double east, ref double elevation)
    {
      if (!double.TryParse(gridElement.Element(XName.Get("East")).Value, out east))
      {
        east = double.NaN;
      }

      if (!double.TryParse(gridElement.Element(XName.Get("North")).Value, out north))
      {
        north = double.NaN;
      }

      if (!double.TryParse(gridElement.Element(XName.Get("Elevation")).Value, out elevation))
      {
        elevation = double.NaN;
      }
    }

    /// <summary>
    /// Generate image using parallel tasks.
    /// </summary>
    /// <param name="parallelTask">parallel tasks.</param>
    /// <param name="raster">Image data to generate.</param>
    /// <param name="plane">plane to project.</param>
    /// <param name="target">target point.</param>
    /// <param name="constant">constant.</param>
    /// <param name="backSight">backsight angle.</param>
    /// <param name="pixelSize">pixel size.</param>
    /// <param name="pixelRotation">pixel rotation.</param>
    /// <param name="pro">Project object.</param>
    private void CreateImage(ref List<Task> parallelTask, RDReferencedImage raster, ProjectionPlane plane, Point3D target, double constant, double backSight, double pixelSize, double pixelRotation, Project pro)
    {
      OrthographicCorrectionParameters correctionParameters = null;
      this.parallelSemaphore.Wait();

      correctionParameters = this.CreateOrthoCalibration(raster, plane, target, constant, backSight, pixelSize, pixelRotation, pro);

      parallelTask.Add(
        Task.Factory.StartNew(() =>
        {
          try
          {
            uint id;
            lock (this.orthoImages)
            {
              id = this.numberOfGenerated;
              this.numberOfGenerated = this.numberOfGenerated + 1;
            }

            if (correctionParameters != null)
            {
              using (OrthographicImageProcessor obj = new OrthographicImageProcessor())
              {
                OrthographicImage image = obj.ApplyOrthographicCorrection(correctionParameters);
                image.Id = id;
                image.FileName = Path.GetFileName(image.FileName);

                lock (this.orthoImages)
                {
                  this.orthoImages.Add(image);
                }
              }
            }
          }
          finally
          {
            this.parallelSemaphore.Release();
            Interlocked.Increment(ref this.currentProgress);
          }
        }));
    }

    /// <summary>
    /// Creates and Orthographic Image based on NJF Orthographic Image
    /// </summary>
    /// <param name="image">Orthographic Image</param>
    /// <param name="pro">Project object.</param>
    private void CreateOrthoReferencedImageFromNJF(OrthographicImage image, Project pro)
    {
      OrthoReferencedImage file = (OrthoReferencedImage)RawDataContainer.ProvideRawDataContainer(pro).Add(typeof(OrthoReferencedImage));
      file.Name = Path.GetFileNameWithoutExtension(image.FileName);
      file.FileProperties.FullName = image.FileName;
      file.FileProperties.AutoRefresh = true;
      file.Filename = Path.GetFileName(image.FileName);
      file.WidthPixels = image.WidthPixels;
      file.HeightPixels = image.HeightPixels;
      file.LowerLeftGrid = new Point3D(image.LowerLeftGrid.X, image.LowerLeftGrid.Y, image.LowerLeftGrid.Z);
      file.LowerRightGrid = new Point3D(image.LowerRightGrid.X, image.LowerRightGrid.Y, image.LowerRightGrid.Z);
      file.UpperLeftGrid = new Point3D(image.UpperLeftGrid.X, image.UpperLeftGrid.Y, image.UpperLeftGrid.Z);
      file.UpperRightGrid = new Point3D(image.UpperRightGrid.X, image.UpperRightGrid.Y, image.UpperRightGrid.Z);
      file.InitializeCalibrationFiles(image.CalibrationFolder);
      this.ObjectToSelect.Add(file.SerialNumber);
    }

    #endregion // Creators

    #region Helpers

    /// <summary>
    /// Reports to the caller of the progress that has been completed
    /// </summary>
    /// <param name="percent"> Current percentage</param>
    /// <param name="total"> Total number of files</param>
    private void ProgressUpdate(int percent, int total)
    {
      string progress = string.Format("Files Read: {0} of {1}\n{2}", percent, total, StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_ProgressMessage);
      ProgressEventArgs args = new ProgressEventArgs();

      if (total != 0)
      {
        args.ProgressPercentage = Math.Min((int)(((double)percent / total) * 100), 100);
      }
      else
      {
        args.ProgressPercentage = 100;
      }

      args.ProgressDescription = progress;

      ProgressEventHandler eventHandler = this.ProgressChanged;
      if (eventHandler == null)
      {
        return;
      }

      eventHandler(null, args);
    }

    #endregion // Helpers
  }
}
