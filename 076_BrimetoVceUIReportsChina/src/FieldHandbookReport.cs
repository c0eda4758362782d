namespace Brimeto.Vce.UI.ReportsChina
{
  using System;

  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using Microsoft.Reporting.WinForms;

  using Brimeto.Sdk.Interfaces;
  using Brimeto.Vce.Coordinates;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
  using Brimeto.Vce.Data.RawData;
  using Brimeto.Vce.Data.Results;
  using Brimeto.Vce.Data.Results.SiteCalibration;
  using Brimeto.Vce.Data.Settings;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Coordinates;
  using Brimeto.Vce.Interfaces.Point;
  using Brimeto.Vce.Interfaces.ProgressBar;
  using Brimeto.Vce.Interfaces.ProjectSettings;
  using Brimeto.Vce.Interfaces.Report;
  using Brimeto.Vce.License;
  using Brimeto.Vce.ReportEngine;
  using Brimeto.Vce.UI.Controls;
  using CoordinateSystemDefinition = Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

  /// <summary>
  /// This report generates a field handbook of the points measured by RTK vectors,
  /// together with the coordinate system details of the project.
  /// </summary>
  [Guid("F4A0105B-5761-4B1E-9D3E-A458C8B5ACF9")]
  [Report]
  internal class FieldHandbookReport : ReportBase
  {
    #region Fields

    private Project project;

    private string ext = ProjectUnits_Shared.s_BLANKSPACE;
    private ArrayList pointReportDataArray = new ArrayList();
    private List<double> residual3D = new List<double>();

    /// <summary>
    /// The project name.
    /// </summary>
    private string projectName;

    /// <summary>
    /// The date and time the project was created.
    /// </summary>
    private string dateTimeLocal;

    /// <summary>
    /// The date and time zone information of the project.
    /// </summary>
    private string dateTimeZone;

    /// <summary>
    /// The coordinate system name.
    /// </summary>
    private string coordinateSystemName;

    /// <summary>
    /// The product version.
    /// </summary>
    private string productVersion;

    /// <summary>
    /// The scale factor horizontal.
    /// </summary>
    private string scaleFactorHorizontal;

    /// <summary>
    /// The scale factor vertical.
    /// </summary>
    private string scaleFactorVertical;

    /// <summary>
    /// The horizontal datum name.
    /// </summary>
    private string horizontalDatumName;

    /// <summary>
    /// The datum method.
    /// </summary>
    private string datumMethod;

    /// <summary>
    /// The vertical datum name.
    /// </summary>
    private string verticalDatumName;

    /// <summary>
    /// The max 3D residual between base and local points.
    /// </summary>
    private double max3DResidualBetweenPoints;

    /// <summary>
    /// The ellipsoid name.
    /// </summary>
    private string ellipsoidName;

    /// <summary>
    /// The projection name.
    /// </summary>
    private string projectionName;

    /// <summary>
    /// The geoid name.
    /// </summary>
    private string geoidName;

    /// <summary>
    /// The datum rotation about X.
    /// </summary>
    private double rotationX;

    /// <summary>
    /// The datum rotation about Y.
    /// </summary>
    private double rotationY;

    /// <summary>
    /// The datum rotation about Z.
    /// </summary>
    private double rotationZ;

    /// <summary>
    /// The datum scale factor.
    /// </summary>
    private double scale;

    /// <summary>
    /// The datum translation along X.
    /// </summary>
    private double translationX;

    /// <summary>
    /// The datum translation along Y.
    /// </summary>
    private double translationY;

    /// <summary>
    /// The datum translation along Z.
    /// </summary>
    private double translationZ;

    /// <summary>
    /// The reference station IDs.
    /// </summary>
    private string referenceStationIDs;

    /// <summary>
    /// The names of the points measured by RTK vectors.
    /// </summary>
    private string leastSquaresNetworkPoints;

    /// <summary>
    /// The antenna names.
    /// </summary>
    private string antennaNames;

    /// <summary>
    /// The residual local distance between points.
    /// </summary>
    private double residualDistanceBetweenPointsLocal;

    /// <summary>
    /// The product name.
    /// </summary>
    private string productName;

    /// <summary>
    /// The report properties.
    /// </summary>
    private FieldHandbookReportProperties reportProperties;
    #endregion

    #region Constructors

    /// <summary>
    /// Constructs a new FieldHandbookReport object.
    /// </summary>
    /// <param iname="project"> The project to construct the report for. </param>
    public FieldHandbookReport(Project project)
        : base(project)
    {
      this.project = project;

      ProjectHelper projectHelper = new ProjectHelper(project);

      this.m_Name = AssemblyContext.GetResourceString(AssemblyContext.ResourceIds.STR_FIELD_HANDBOOK_REPORT_NAME, true);
      this.m_Description = AssemblyContext.GetResourceString(AssemblyContext.ResourceIds.STR_FIELD_HANDBOOK_REPORT_DESCRIPTION, true);

      CoordinateSystemDefinition.CSDContainer csdc = CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project);

      this.projectName = projectHelper.Name;
      this.dateTimeLocal = projectHelper.DateCreated;
      this.dateTimeZone = projectHelper.TimeZoneModified;
      this.coordinateSystemName = projectHelper.CoordinateSystem_Name;

      Version version = ReportManager.ProductVersion;
      this.productVersion = version.ToString();

      CompSettings compSettings = CompSettings.ProvideSettingsObject(project);
      object horizontalScaleFactor = compSettings.GetParameterOnLevel("ScaleFactorHorizontal", CoordQuality.Unknown);
      object verticalScaleFactor = compSettings.GetParameterOnLevel("ScaleFactorVertical", CoordQuality.Unknown);
      this.scaleFactorHorizontal = horizontalScaleFactor.ToString();
      this.scaleFactorVertical = verticalScaleFactor.ToString();

      this.horizontalDatumName = csdc.CSD.Datum.Name;
      this.datumMethod = csdc.CSD.Datum.Method;
      this.verticalDatumName = projectHelper.VerticalDatum;
      this.max3DResidualBetweenPoints = 0.0;
      this.ellipsoidName = csdc.CSD.Datum.Ellipsoid.Name;
      this.projectionName = csdc.CSD.Projection.Name;
      this.geoidName = projectHelper.CoordinateSystem_Geoid;
      this.productName = ReportManager.ProductName;

      DatumMethodID datumMethodId = csdc.CSD.Datum.DatumMethod;

      // Take the transformation parameters from the datum, where it has them.
      switch (datumMethodId)
      {
        case DatumMethodID.GridDatum:
          this.rotationX = 0.0;
          this.rotationY = 0.0;
          this.rotationZ = 0.0;
          this.translationX = 0.0;
          this.translationY = 0.0;
          this.translationZ = 0.0;
          this.scale = 0.0;
          break;

        case DatumMethodID.Molodensky:
          CoordinateSystemDefinition.MolodenskyDatum molodenskyDatum = (CoordinateSystemDefinition.MolodenskyDatum)csdc.CSD.Datum;
          this.rotationX = 0.0;
          this.rotationY = 0.0;
          this.rotationZ = 0.0;
          this.translationX = molodenskyDatum.TranslationX;
          this.translationY = molodenskyDatum.TranslationY;
          this.translationZ = molodenskyDatum.TranslationZ;
          this.scale = 0.0;
          break;

        case DatumMethodID.MultipleRegression:
          this.rotationX = 0.0;
          this.rotationY = 0.0;
          this.rotationZ = 0.0;
          this.translationX = 0.0;
          this.translationY = 0.0;
          this.translationZ = 0.0;
          this.scale = 0.0;
          break;

        case DatumMethodID.SevenParameter:
          CoordinateSystemDefinition.SevenParameterDatum sevenParameterDatum = (CoordinateSystemDefinition.SevenParameterDatum)csdc.CSD.Datum;
          this.rotationX = sevenParameterDatum.RotationX;
          this.rotationY = sevenParameterDatum.RotationY;
          this.rotationZ = sevenParameterDatum.RotationZ;
          this.translationX = sevenParameterDatum.TranslationX;
          this.translationY = sevenParameterDatum.TranslationY;
          this.translationZ = sevenParameterDatum.TranslationZ;
          this.scale = sevenParameterDatum.ScaleFactor;
          break;

        case DatumMethodID.NoDatum:
          this.rotationX = 0.0;
          this.rotationY = 0.0;
          this.rotationZ = 0.0;
          this.translationX = 0.0;
          this.translationY = 0.0;
          this.translationZ = 0.0;
          this.scale = 0.0;
          break;
      }

      this.referenceStationIDs = string.Empty;
      this.leastSquaresNetworkPoints = string.Empty;
      this.antennaNames = string.Empty;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the licenses required to share this report.
    /// </summary>
    public override Feature[] LicenseCodes
    {
      get
      {
        Feature[] features = new Feature[2];

        features[0] = Feature.Project;
        features[1] = Feature.Report;
        return features;
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// set the properties from the project
    /// </summary>
    public override PGObjectCollection GetProperties()
    {
      if (null == this.reportProperties)
      {
        this.reportProperties = new FieldHandbookReportProperties(this);
      }

      return this.reportProperties;
    }

    /// <summary>
    /// Get a unique identifier for this report.
    /// </summary>
    public override string Key
    {
      get { return "FieldHandbook"; }
    }

    /// <summary>
    /// Indicates the formats this report supports.  The value chosen
    /// by the derived class is a bitwise OR of flags from the
    /// ReportFormat enumeration.
    /// </summary>
    public override ReportFormat SupportedReportFormats
    {
      get { return ReportFormat.RDLC; }
    }

    /// <summary>
    /// Determine if this report can be run with the current project.
    /// </summary>
    /// <returns> True if it can. </returns>
    public override bool IsAvailable(bool formatSupportsMultiplePagesRendering,
      IReportDataFilter filterInfo)
    {
      // This report is only available when the project has RTK Observations.
      bool returnValue = false;

      foreach (RawDataBase baseSiteInfo in RawDataContainer.ProvideRawDataContainer(this.Project).AllRawData)
      {
        RTKVector rtkVector = baseSiteInfo as RTKVector;
        if ((rtkVector != null) && (rtkVector.GPSProcessorType == GPSProcessorType.QuickStatic))
        {
          returnValue = true;
          break;
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Checks to see if the report project needs to be regenerated.
    /// </summary>
    /// <returns> True if the report is up to date. </returns>
    public bool IsUpToDate()
    {
      ResultContainer resultContainer = ResultContainer.ProvideResultContainer(this.Project);

      if (true == resultContainer.ProjectNeedsRecompute)
      {
        if (DialogResult.Yes ==
          VceMessageBox.Show(
          String.Format(AssemblyContext.GetResourceString(AssemblyContext.ResourceIds.STR_RECOMPUTE_REPORT_WARNING, true),
          this.Name), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
        {
          // We need to show the project components are recalculated.
          if (null != InputSettings.CommandLauncher)
          {
            // Key for Manage Project Componets command.
            InputSettings.LaunchHelperCommand(ProjectUnits_Shared.CommandKeys.Project_Recompute, null);

            // If the recompute succeeded, we can continue.
            if (false == resultContainer.ProjectNeedsRecompute)
            {
              return true;
            }
          }
        }

        return false;
      }

      return true;
    }

    /// <summary>
    /// Collects the point data and the calibration residual for the report.
    /// </summary>
    /// <param name="progressBar"> The progress bar, or null if none is shown. </param>
    /// <param name="reportRenderingContext"> The report rendering context. </param>
    void DoReport(IProgressBarControl progressBar, IReportRenderingContext reportRenderingContext)
    {
      // The point data is only collected once.
      if (this.pointReportDataArray.Count == 0)
      {
        Project project = (Project)this.Project;
        RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(project);

        CoordinateSystemDefinition.CSDContainer csdc = CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project);
        if (csdc.CSD is CoordinateSystemDefinition.SiteCalibration)
        {
          int countOfCalibrationPointPairs = csdc.CalibrationPointPairs.Count;
          double residual = 0.0;
          double deltaNorthing = 0.0;
          double deltaHeight = 0.0;

          if (countOfCalibrationPointPairs > 0)
          {
            foreach (CoordinateSystemDefinition.CalibrationPointPair calibrationPointPair in csdc.CalibrationPointPairs)
            {
              double deltaEasting = calibrationPointPair.GPSPoint.Position.X - calibrationPointPair.GRIDPoint.Position.X;
              deltaNorthing = calibrationPointPair.GPSPoint.Position.Y - calibrationPointPair.GRIDPoint.Position.Y;
              deltaHeight = calibrationPointPair.GPSPoint.Position.Z - calibrationPointPair.GRIDPoint.Position.Z;

              residual = System.Math.Sqrt(System.Math.Pow(deltaEasting, 2.0d) + System.Math.Pow(deltaNorthing, 2.0d) + System.Math.Pow(deltaHeight, 2.0d));
              this.residual3D.Add(residual);
            }

            this.max3DResidualBetweenPoints = this.residual3D[0];
            for (int i = 1; i < this.residual3D.Count; i++)
            {
              if (this.max3DResidualBetweenPoints < this.residual3D[i])
              {
                this.max3DResidualBetweenPoints = this.residual3D[i];
              }
            }
          }
        }

        SiteCalibrationResultBlock siteCalibrationResultBlock = SiteCalibrationResultBlock.FindSiteCalibrationResultBlock(project);

        if (null != siteCalibrationResultBlock)
        {
          this.max3DResidualBetweenPoints = siteCalibrationResultBlock.Max3DResidual;
        }

        int currentRecord = 1;
        int progressBarRecordsPerScreen = (int)Math.Max(1.0, rawDataContainer.Count / 50);

        // Set up the progress bar, if there is one.
        if (progressBar != null)
        {
          progressBar.Title = Name;
          progressBar.Description = this.Description;
          progressBar.SetProgress(0);
        }

        // Enumerate all points and get the referenceStation ids
        foreach (RawDataBase rawDataBase in rawDataContainer.AllRawData)
        {
          // Dynamic cast the item to see if it is a reference station.
          ReferenceStation referenceStation = rawDataBase as ReferenceStation;

          // If the cast was successful then we have a reference station.
          if (null != referenceStation)
          {
            if (this.referenceStationIDs.Length > 0)
            {
              this.referenceStationIDs += " ,";
              this.referenceStationIDs += referenceStation.PointID;
            }
            else
            {
              this.referenceStationIDs = referenceStation.PointID;
            }
          }
        }

        // Enumerate all RTK vectors and collect their points
        foreach (RawDataBase rawDataBase in rawDataContainer.AllRawData)
        {
          // Dynamic cast the item to see if it is an RTK Vector.
          RTKVector rtkVector = rawDataBase as RTKVector;

          // If the cast was successful then we have a RTK Vector.
          if (null != rtkVector)
          {
            PointReportData pointReportData = new PointReportData();

            ISurveyPoint point = rawDataContainer.RawDataAccess.FindPoint(rtkVector);

            if (this.antennaNames.Length > 0)
            {
              if (!this.antennaNames.Contains(rtkVector.AntennaInfo.Name))
              {
                this.antennaNames += " ,";
                this.antennaNames += rtkVector.AntennaInfo.Name;
              }
            }
            else
            {
              this.antennaNames = rtkVector.AntennaInfo.Name;
            }

            //the Point information
            if (this.leastSquaresNetworkPoints.Length > 0)
            {
              this.leastSquaresNetworkPoints += " ,";
              this.leastSquaresNetworkPoints += point.PointID;
            }
            else
            {
              this.leastSquaresNetworkPoints = point.PointID;
            }

            pointReportData.SerialNumber = point.SerialNumber;
            pointReportData.Northing = ((IUpdatablePointLocationForVD)point).Position.X;
            pointReportData.Easting = ((IUpdatablePointLocationForVD)point).Position.Y;
            pointReportData.Elevation = ((IUpdatablePointLocationForVD)point).Position.Z;
            pointReportData.PointName = point.PointID;
            pointReportData.Accuracy = rtkVector.RMS;
            pointReportData.AntennaHeight = rtkVector.AntennaInfo.Height;

            this.pointReportDataArray.Add(pointReportData);

            // We only want to do progress reports when we are in a processing thread, which is indicated
            // by the existance of a progressBar. ProgressBar handles canceled and
            // disabled cases internally.
            if (null != progressBar)
            {
              // Check for cancellation. If the user cancels, abort the operation.
              if (true == progressBar.Cancelled)
              {
                return;
              }

              if ((currentRecord++) % progressBarRecordsPerScreen != 0)
              {
                progressBarRecordsPerScreen = (int)Math.Max(1.0, progressBarRecordsPerScreen +
                  (rawDataContainer.Count / 50));
                progressBar.SetProgress((currentRecord++) / rawDataContainer.Count);
              }
            }
          }
        }

        this.pointReportDataArray.Sort(new PointDataComparer());
      }
    }

    /// <summary>
    /// Renders the Report.
    /// </summary>
    /// <param name="eventArgs"> Contains the report rendering context. </param>
    public override void ReportRenderingBegin(ReportRenderingBeginArgs eventArgs)
    {
      XSLTReportRenderingContext xsltReportRenderingContext = eventArgs.ReportRenderingContext as XSLTReportRenderingContext;
      RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(this.Project);
      RdlcReportRenderingContext rdlcReportRenderingContext = eventArgs.ReportRenderingContext as RdlcReportRenderingContext;

      // Enumerate all points based on the type filter
      if (rawDataContainer.AllPoints.Count > 10)
      {
        // There are many points, so the data is collected with a progress bar.
        if (null != xsltReportRenderingContext)
        {
          xsltReportRenderingContext.ShowProgressBar = true;
        }

        if (null != rdlcReportRenderingContext)
        {
          eventArgs.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(this.DoReport));
        }
      }
      else
      {
        if (null != xsltReportRenderingContext)
        {
          xsltReportRenderingContext.ShowProgressBar = false;
        }

        // The session is small, we suppress the progress bar.
        this.DoReport(null, eventArgs.ReportRenderingContext);
      }
    }

    /// <summary>
    /// Shows the report.
    /// </summary>
    /// <param name="reportRenderingContext">
    /// The report rendering context.
    /// </param>
    public override void ShowReport(IReportRenderingContext reportRenderingContext)
    {
      // If ActiveLayoutFormat is RDLC, the Report class can be generated without XML, using direct
      // data binding.
      if (ReportFormat.RDLC == ReportDefinition.ActiveLayoutFormat)
      {
        SetDataSources(reportRenderingContext as RdlcReportRenderingContext);
      }
      else
      {
        base.ShowReport(reportRenderingContext);
      }
    }

    /// <summary>
    /// Update the report with the datasource.
    /// </summary>
    /// <param iname="rdlcReportRenderingContext"> The report rendering content. </param>
    private void SetDataSources(RdlcReportRenderingContext rdlcReportRenderingContext)
    {
      if (null == rdlcReportRenderingContext)
      {
        return;
      }

      rdlcReportRenderingContext.LocalReport.DataSources.Add(new ReportDataSource("reportData", this.pointReportDataArray));

      rdlcReportRenderingContext.LocalReport.SetParameters(this.GetReportParameters(rdlcReportRenderingContext).ToArray());
    }

    /// <summary>
    /// Check the report type of the report.
    /// </summary>
    /// <returns> Returns true if the report type is single calibration, false otherwise. </returns>
    private bool IsSingleCalibration()
    {
      CoordinateSystemDefinition.CSDContainer csdc = CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(this.Project);

      if (null == csdc)
      {
        return false;
      }

      // Site calibration has points with location
      if (csdc.CSD is CoordinateSystemDefinition.SiteCalibration)
      {
        return ((CoordinateSystemDefinition.SiteCalibration)csdc.CSD).HasSiteLocation;
      }

      return false;
    }

    /// <summary>
    /// Gets the report parameters.
    /// </summary>
    /// <param iname="rdlcReportRenderingContext">
    /// The report rendering context.
    /// </param>
    /// <returns>
    /// The list of report parameters.
    /// </returns>
    private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext rdlcReportRenderingContext)
    {
      return new List<ReportParameter>{ new ReportParameter("reportName", this.m_Name), new ReportParameter("reportDescription", this.m_Description), new ReportParameter("projID", this.project.Guid.ToString()), new ReportParameter("projectName", this.projectName), new ReportParameter("dateTimeLocal", this.dateTimeLocal), new ReportParameter("dateTimeUTC", this.dateTimeZone), new ReportParameter("csName", this.coordinateSystemName), new ReportParameter("AlignmentName", this.productVersion), new ReportParameter("scaleFactorHorizontal", this.scaleFactorHorizontal.ToString()), new ReportParameter("scaleFactorVertical", this.scaleFactorVertical.ToString()), new ReportParameter("datumName", this.horizontalDatumName), new ReportParameter("datumMethod", this.datumMethod), new ReportParameter("verticalDatumName", this.verticalDatumName), new ReportParameter("residualH", this.max3DResidualBetweenPoints.ToString()), new ReportParameter("ellipsoidName", this.ellipsoidName), new ReportParameter("projectionName", this.projectionName), new ReportParameter("geoidName", this.geoidName), new ReportParameter("rotation1", this.rotationX.ToString()), new ReportParameter("rotation2", this.rotationY.ToString()), new ReportParameter("scale", this.scale.ToString()), new ReportParameter("rotation3", this.rotationZ.ToString()), new ReportParameter("translation1", this.translationX.ToString()), new ReportParameter("translation2", this.translationY.ToString()), new ReportParameter("translation3", this.translationZ.ToString()), new ReportParameter("RefStationIDs", this.referenceStationIDs), new ReportParameter("referenceStationIDs", this.leastSquaresNetworkPoints), new ReportParameter("AntennaType", this.antennaNames), new ReportParameter("residualDistanceBetweenPointsLocal", this.residualDistanceBetweenPointsLocal.ToString()), new ReportParameter("productName", this.productName), new ReportParameter("displayCalibrationParameters", (string.Compare(this.ext, ".asdf") != 0).ToString()) };
    }

    /// <summary>
    /// Temporary hack in 4.12-VCE 1.4 to display warning for TerraNET 
    /// constraint use.
    /// </summary>
    /// <param iname="project">project</param>
    private static void DisplayConstraintUsedWarning(Project project)
    {
      TerraNETResultBlock adjustmentResultsBlock = TerraNETResultBlock.FindTerraNETResultBlock(project);

      if (null != adjustmentResultsBlock)
      {
        foreach (IAdjustmentEvent adjustmentEvent in adjustmentResultsBlock.AdjustmentEvents)
        {
          // Display constraint used warning where ever found in the adjustment log.
          if (adjustmentEvent is ConstraintUsedInformation)
          {
            VceMessageBox.ShowInformation(((ConstraintUsedInformation)adjustmentEvent).WarningCoordinatesShouldNotBeUsed);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Set the Extension Name.
    /// </summary>
    /// <param name="viewer"> The reportviewer object passed by reportviewer event handler </param>
    /// <param iname="args"> The Exported argument from report viewer </param>
    public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs args)
    {
      this.ext = args.ReportExportEventArgs.Extension.Name;

      args.RefreshReportOnExport = true;
    }
    #endregion

    /// <summary>
    /// To add the FieldBook Item in the property Tab List
    /// </summary>
    private class FieldHandbookReportProperties : ReportProperties
    {
      public FieldHandbookReportProperties(ReportBase reportBase)
          : base(reportBase, true)
      {
      }
    }

    /// <summary>
    /// Class for Sorting the Pointdata on PointName and SerialNumber
    /// </summary>
    internal class PointDataComparer : IComparer
    {
      /// <summary>
      /// Comparator function for pointData members.
      /// </summary>
      /// <param iname="a">
      /// The first point to compare.
      /// </param>
      /// <param iname="b">
      /// The second point to compare.
      /// </param>
      /// <returns>
      /// The order of the point names; for equal names -1 if the serial number of a is not greater
      /// than that of b, else +1; 0 if the objects cannot be compared.
      /// </returns>
      public int Compare(object a, object b)
      {
        if (((a is PointReportData) && (b is PointReportData)) && (false == a.Equals(b)))
        {
          PointReportData pA = (PointReportData)a;
          PointReportData pB = (PointReportData)b;

          int cmp = Brimeto.Vce.Interfaces.Point.Helpers.CompareId(pA.PointName, pB.PointName);

          if (0 == cmp)
          {
            if (pA.SerialNumber > pB.SerialNumber)
            {
              return 1;
            }
            else
            {
              return -1;
            }
          }

          return cmp;
        }

        return 0;
      }
    }

    /// <summary>
    /// Holds the data of one point for the report.
    /// </summary>
    public class PointReportData
    {
      #region Properties

      /// <summary>
      /// SerialNumber of the Point
      /// </summary>
      uint serialNumber;
      public uint SerialNumber
      {
        get
        {
          return this.serialNumber;
        }

        set
        {
          this.serialNumber = value;
        }
      }

      /// <summary>
      /// PointName of the Point
      /// </summary>
      string pointName;
      public string PointName
      {
        get
        {
          return this.pointName;
        }

        set
        {
          this.pointName = value;
        }
      }

      /// <summary>
      /// Northing of the Point
      /// </summary>
      double northing;
      public double Northing
      {
        get
        {
          return this.northing;
        }

        set
        {
          this.northing = value;
        }
      }

      /// <summary>
      /// Easting of the Point
      /// </summary>
      double easting;
      public double Easting
      {
        get
        {
          return this.easting;
        }

        set
        {
          this.easting = value;
        }
      }

      /// <summary>
      /// Elevation of the Point
      /// </summary>
      double elevation;
      public double Elevation
      {
        get
        {
          return this.elevation;
        }

        set
        {
          this.elevation = value;
        }
      }

      /// <summary>
      /// Accuracy of the Point
      /// </summary>
      double accuracy;
      public double Accuracy
      {
        get
        {
          return this.accuracy;
        }

        set
        {
          this.accuracy = value;
        }
      }

      /// <summary>
      /// BaseStation of the Point
      /// </summary>
      string baseStation;
      public string BaseStation
      {
        get
        {
          return this.baseStation;
        }

        set
        {
          this.baseStation = value;
        }
      }

      /// <summary>
      /// RoverStation of the Point
      /// </summary>
      string roverStation;
      public string RoverStation
      {
        get
        {
          return this.roverStation;
        }

        set
        {
          this.roverStation = value;
        }
      }

      /// <summary>
      /// AntennaType of the Point
      /// </summary>
      string antennaType;
      public string AntennaType
      {
        get
        {
          return this.antennaType;
        }

        set
        {
          this.antennaType = value;
        }
      }

      /// <summary>
      /// AntennaHeight of the Point
      /// </summary>
      double antennaHeight;
      public double AntennaHeight
      {
        get
        {
          return this.antennaHeight;
        }

        set
        {
          this.antennaHeight = value;
        }
      }

      #endregion

      /// <summary>
      /// Initializes a new instance of the PointReportData class.
      /// </summary>
      internal PointReportData()
      {
        this.serialNumber = 0;
        this.pointName = string.Empty;
        this.northing = 0;
        this.easting = 0;
        this.elevation = 0;
        this.baseStation = string.Empty;
        this.roverStation = string.Empty;
        this.antennaType = string.Empty;
        this.antennaHeight = 0;
        this.accuracy = 0;
      }
    }
  }
}
