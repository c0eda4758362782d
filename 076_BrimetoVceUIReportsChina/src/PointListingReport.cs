/*
 * Builds a point list report for the current project, either as RDLC data with header parameters
 * or as a node tree for an XSLT layout. ReportRenderingBegin fills the cached pointData list once
 * through LocalizePoints. That method keeps only points with at least one out-of-quality
 * coordinate component, gathers grid, local and global positions, scale factors and feature codes,
 * and sorts the rows by point name and serial number. ShowReport then either hands pointData and
 * the header parameters to an RDLC report or defers to the base class, and Write emits pointData
 * as report nodes. Four show flags and the view coordinate type are loaded from the report
 * definition and saved back to it through a nested property-grid object whose change handlers call
 * the private setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using IComponent = Brimeto.Vce.Coordinates.IComponent;
using TerraNETAdjustmentResults = Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using CoordinateOrder = Brimeto.Vce.Interfaces.Units.CoordinateOrder;
using Brimeto.Properties;

namespace Brimeto.Vce.UI.ReportsChina
{

  /// <summary>
  /// This class defines the Survey Point List Report class. This report is a set of points and their coordinates present in the given project.
  /// </summary>
  [Guid("F478AF90-23E4-4916-84F1-FAF619CBE31A"), Report]
  public class PointListingReport : ReportBase
  {
    #region Member Fields

    /// <summary>
    /// Chooses which header labels GetParameters sends and is written as an int to the
    /// ViewCoordinate node; it is loaded from the definition key ViewCoordinateType.
    /// </summary>
    private PointReportViewCoordinate viewCoordinate;
    /// <summary>
    /// The four show flags start false in the constructor and are reloaded by InitializeSettings.
    /// Each one adds a column in GetParameters, and Write copies them into the PointsSettings node.
    /// </summary>
    private bool showPointHistory;
    private bool showPointId;
    private bool showPointGeodeticCoordinates;
    private bool showPointCodes;
    /// <summary>
    /// Extension name of the most recent export, set by OnReportExport; it stays empty until the
    /// first export, so IsPdf is computed against an empty name before then.
    /// </summary>
    private string exportFormatName = string.Empty;
    /// <summary>
    /// 点数据
    /// </summary>
    private ArrayList pointData;
    /// <summary>
    /// Created on the first call to GetProperties and reused afterwards, so the property grid keeps
    /// one set of PGObjectData entries per report instance.
    /// </summary>
    private PointListingReport.PointListingReportProperties gridProps; //网格属性

    #endregion Member Fields

    #region Constructor

    /// <summary>
    /// The constructor for the report
    /// </summary>
    /// <param name="project">The project associated with <see cref="Brimeto.Vce.Core.Components.Project">Project</see> object</param>
    public PointListingReport(Project project) : base(project)
    {
      // Name and description come from resource strings; GetParameters reuses both as the
      // ReportTitle and ReportDescription parameters.
      m_Name = AssemblyContext.GetResourceString("(neu)_REPORT_POINTS_LIST_NAME", true);
      m_Description = AssemblyContext.GetResourceString("(neu)_REPORT_POINTS_LIST_DESCRIPTION", true);
      // These defaults match the defaults InitializeSettings passes to the definition getters, so
      // a definition without these keys gives the same state as a new report.
      showPointHistory = false;
      viewCoordinate = PointReportViewCoordinate.Grid;
      showPointGeodeticCoordinates = false;
      showPointId = false;
      showPointCodes = false;
      // Starts empty; LocalizePoints treats an empty list as the sign that the rows still have to
      // be built.
      pointData = new ArrayList();
    }

    #endregion Constructor

    /// <summary>
    /// Reads the report settings from the report definition.
    /// </summary>
    /// <param name="definition">The report definition holding the settings</param>
    public override void InitializeSettings(IReportDefinition definition)
    {
      base.InitializeSettings(definition);
      // Each key read here is the same key the matching private setter writes, so saved values
      // round-trip. The stored int is cast straight to the enum: 0, 1 and 2 map to Grid, Local and
      // Global, and any other value falls through to the Global headers in GetParameters.
      viewCoordinate = (PointReportViewCoordinate)definition.GetInt("ViewCoordinateType", 0);
      showPointCodes = definition.GetBool("ShowRawObservationPointCodes", false);
      showPointGeodeticCoordinates = definition.GetBool("ShowRawObservationPointGeodeticCoordinates", false);
      showPointHistory = definition.GetBool("ShowRawObservationPointHistory", false);
      showPointId = definition.GetBool("ShowRawObservationPointId", false);
    }

    #region Properties

    /// <summary>
    /// Defines a dictionary of <see cref="Brimeto.Vce.License.Feature">Feature</see>  codes required for viewing this report.
    /// </summary>
    public override Feature[] LicenseCodes
    {
      // A new array is returned on each call, naming the core feature and the point list report
      // feature.
      get { return new Feature[] { Feature.CORE, Feature.REPORT_POINT_LIST }; }
    }

    #region ReportSettings

    /// <summary>
    /// Show Point History ReportSetting property
    /// </summary>
    private bool ShowPointHistory
    {
      get { return this.showPointHistory; }
      set
      {
        // Only a real change touches the definition: the new value is written and saved before the
        // field is updated, so setting the same value again causes no extra save. The other
        // setters follow the same order.
        if (!value.Equals(showPointHistory))
        {
          this.ReportDefinition.SetValue("ShowRawObservationPointHistory", value);
          this.ReportDefinition.SaveSettings();
          this.showPointHistory = value;
        }
      }
    }
    /// <summary>
    /// Show Point Id ReportSetting property
    /// </summary>
    private bool ShowPointId
    {
      get { return this.showPointId; }
      set
      {
        if (!value.Equals(showPointId))
        {
          this.ReportDefinition.SetValue("ShowRawObservationPointId", value);
          this.ReportDefinition.SaveSettings();
          this.showPointId = value;
        }
      }
    }
    /// <summary>
    /// Show Point Geodetic coordinates ReportSetting property
    /// </summary>
    private bool ShowPointGeodeticCoordinates
    {
      get { return this.showPointGeodeticCoordinates; }
      set
      {
        if (!value.Equals(showPointGeodeticCoordinates))
        {
          this.ReportDefinition.SetValue("ShowRawObservationPointGeodeticCoordinates", value);
          this.ReportDefinition.SaveSettings();
          this.showPointGeodeticCoordinates = value;
        }
      }
    }
    /// <summary>
    /// Show Point Codes ReportSetting property
    /// </summary>
    private bool ShowPointCodes
    {
      get { return this.showPointCodes; }
      set
      {
        if (!value.Equals(showPointCodes))
        {
          this.ReportDefinition.SetValue("ShowRawObservationPointCodes", value);
          this.ReportDefinition.SaveSettings();
          this.showPointCodes = value;
        }
      }
    }
    private PointReportViewCoordinate ViewCoordinate
    {
      get { return viewCoordinate; }
      set
      {
        if (!value.Equals(viewCoordinate))
        {
          // The enum is saved as its int value, which InitializeSettings casts back.
          this.ReportDefinition.SetValue("ViewCoordinateType", (int)value);
          this.ReportDefinition.SaveSettings();
          viewCoordinate = value;
        }
      }
    }

    #region IReport members

    /// <summary>
    /// Defines a key value for <see cref="Brimeto.Vce.ReportEngine.IReport">IReport</see>  object. This is used in accessing the report and defines different report types.
    /// </summary>
    public override string Key
    {
      // Fixed key that identifies this report type.
      get { return "PointList"; }
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.SupportedReportFormats">SupportedReportFormats</see>
    /// Returns <see cref="Brimeto.Vce.Interfaces.Report.ReportFormat">ReportFormat</see>.Both.
    /// </summary>
    public override ReportFormat SupportedReportFormats
    {
      get
      {
        return ReportFormat.Both;
      }
    }

    #endregion IReport members

    #endregion ReportSettings

    #endregion Properties

    #region Public Methods

    /// <summary>
    /// A method to determine if a report is available for given <see cref="Brimeto.Vce.Core.Components.Project">Project</see>.
    /// If report is not available a message will be shown.
    /// </summary>
    /// <param name="promptUser">If set, prompts user in certain conditions</param>
    /// <returns>True if report is available.</returns>
    public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
    {
      // Availability depends only on the raw data container existing and holding at least one
      // point; the filter argument is not consulted.
      RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(this.Project);
      if (rawDataContainer == null)
      {
        return false;
      }
      if (rawDataContainer.AllPoints.Count > 0)
      {
        if (promptUser)
        {
          // Called only for its prompt; its result does not change the value returned here, so the
          // report counts as available even if the user declines to recompute.
          IsUpToDate();
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Method to see if report is updated. When the show of the message is true ShowMessage method will be called.
    /// </summary>
    /// <returns></returns>
    public bool IsUpToDate()
    {
      // Reads the recompute flag from the result container; no prompt is shown when the project
      // does not need recomputing.
      ResultContainer result = ResultContainer.ProvideResultContainer(this.Project);

      if (result.ProjectNeedsRecompute == true)
      {
        // The warning text is formatted with the report name. Choosing No, or having no command
        // launcher, leads to a return of false.
        if (VceMessageBox.Show(string.Format(AssemblyContext.GetResourceString("(neu)_MESSAGE_WARNING_PROJECT_NEEDS_RECOMPUTE", true), Name), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          if (InputSettings.CommandLauncher != null)
          {
            InputSettings.LaunchHelperCommand("ComputeProject", null);

            // The flag is read again after ComputeProject is launched, so true is returned only
            // when it is already false at this point.
            if (result.ProjectNeedsRecompute == false)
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
    /// Scans every coordinate of the point and, within each, every component type the coordinate
    /// actually has, looking for an OutOfQuality component. The break leaves only the inner loop,
    /// so later coordinates are still scanned, but once the result is true it stays true.
    /// </summary>
    private bool PointHasCoordinateOutOfQuality(Point point)
    {
      bool hasCoordinateOutOfQuality = false;
      foreach (ICoordinate coordinate in point.Coordinates)
      {

        CoordComponentType[] componentTypes = Brimeto.Vce.Coordinates.Component.CoordComponentTypes;
        for (int i = 0; i < componentTypes.Length; i++)
        {
          CoordComponentType componentType = componentTypes[i];
          if (!coordinate.HasComponent(componentType))
          {
            continue;
          }

          IComponent component = coordinate.GetComponent(componentType);
          if (component.CoordQuality == CoordQuality.OutOfQuality)
          {
            hasCoordinateOutOfQuality = true;
            break;
          }
        }
      }
      return hasCoordinateOutOfQuality;
    }
    /// <summary>
    /// Read the point data from the raw data container and localize.
    /// </summary>
    private void LocalizePoints(IProgressBarControl progressBar, IReportRenderingContext context)
    {
      // Rows are built once per report instance: a non-empty list is reused as it is, so later
      // renders neither reread the project nor pick up a changed selection.
      if (this.pointData.Count != 0)
      {
        return;
      }

      Project project = (Project)this.Project;
      RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(project);
      PointManager pointMgr = rawDataContainer.PointManager;
      int minPPM = 6;
      // Both values come from the same CSD container; scaleOnly decides below whether latitude,
      // longitude and scale factors are gathered at all.
      bool scaleOnly = CSDContainer.ProvideCSDContainer(project).IsScaleOnlyProjection;
      CSDefinition csd = CSDContainer.ProvideCSDContainer(project).CSD;
      IList<uint> pointsToGetDataFor = new List<uint>();
      // Only Point snap-ins in the selection are kept, by serial number; other selected objects
      // are ignored.
      if (context.Selections != null)
      {
        foreach (ISnapIn snapIn in context.Selections)
        {
          if (snapIn is Point)
          {
            pointsToGetDataFor.Add(((IUnique)snapIn).SerialNumber);
          }
        }
      }
      // With no selection, or a selection holding no points, every point in the raw data container
      // is reported.
      if (pointsToGetDataFor.Count == 0) 
      {
        pointsToGetDataFor = new List<uint>(rawDataContainer.AllPoints);
      }

      int count = 1;
      // The progress step is the point count divided by minPPM, floored and never below 1. For 100
      // points 100 / 6 gives a step of 16; for 4 points 4 / 6 is 0, so the step becomes 1.
      int multiplier = Convert.ToInt32(Math.Max(1, pointsToGetDataFor.Count / minPPM));
      if (progressBar != null)
      {

        progressBar.Title = Name;
        progressBar.Description = Description;
        progressBar.SetProgress(0);
      }
      foreach (uint serialNumber in pointsToGetDataFor)
      {
        Point point = project.Concordance[serialNumber] as Point;
        // Points whose coordinates are all within quality are skipped, so the report lists only
        // points with at least one OutOfQuality component.
        if (!PointHasCoordinateOutOfQuality(point))
        {
          continue;
        }


        if (point != null)
        {
          PointReportData reportData = new PointReportData();

          reportData.PointName = point.PointID;

          // Grid values are taken from the point's Position: Z as elevation, Y as northing and X
          // as easting.
          reportData.Elevation = point.Position.Z;
          reportData.Northing = point.Position.Y;
          reportData.SerialNumber = point.SerialNumber;
          reportData.Easting = point.Position.X;

          // For scale-only projections all latitude, longitude, ellipsoid height and scale-factor
          // fields keep their constructor value of 0.
          if (scaleOnly)
          {
            //ignore global lat/lon since this is a scale only project
          }
          else
          {
            ICoordinate globalCoordinate = point.GetPosition(CoordType.LLHGlobal);
            if (globalCoordinate != null)
            {
              // Components are read by dimension. Index 0 of the LatLon component is stored as
              // latitude and index 1 as longitude, both here and for the local coordinate below.
              if (globalCoordinate.HasComponent((CoordComponentType)ComponentDimensions.LatLon))
              {
                IComponent latLon = globalCoordinate.GetComponent((CoordComponentType)ComponentDimensions.LatLon);
                reportData.GlobalLatitude = latLon[0];
                reportData.GlobalLongitude = latLon[1];
              }
              if (globalCoordinate.HasComponent((CoordComponentType)ComponentDimensions.EllipsoidHeight))
              {
                IComponent ellipsoidHeight = globalCoordinate.GetComponent((CoordComponentType)ComponentDimensions.EllipsoidHeight);
                reportData.GlobalEllipsHeight = ellipsoidHeight[0];
              }
            }
            ICoordinate localCoordinate = point.GetPosition(CoordType.LLHLocal);

            if (localCoordinate != null)
            {
              if (localCoordinate.HasComponent((CoordComponentType)ComponentDimensions.LatLon))
              {
                IComponent component = localCoordinate.GetComponent((CoordComponentType)ComponentDimensions.LatLon);
                reportData.LocalLongitude = component[1];
                reportData.LocalLatitude = component[0];
                // GetScaleConvergence fills the projection scale factor and meridian convergence
                // through the ref arguments. When it returns false, both are reset to 0 so that no
                // partly written values are reported.
                if (!csd.ITransformer.GetScaleConvergence(localCoordinate,
                  ref reportData.m_projectionScaleFactor, ref reportData.m_meridianConvergence))
                {
                  reportData.m_meridianConvergence = reportData.m_projectionScaleFactor = 0;
                }

              }
              if (localCoordinate.HasComponent((CoordComponentType)ComponentDimensions.EllipsoidHeight))
              {
                IComponent component = localCoordinate.GetComponent((CoordComponentType)ComponentDimensions.EllipsoidHeight);
                reportData.LocalEllipsHeight = component[0];
                // The NaN check is on the latitude assigned above from the local LatLon component;
                // when that component is missing, the field keeps its default of 0.
                if (!double.IsNaN(reportData.LocalLatitude))
                {
                  // The stored height factor is the reciprocal of the returned value, so a
                  // returned 0.9999 is stored as about 1.0001. The next line inverts it again,
                  // which means GroundScaleFactor receives the returned value, and the combined
                  // factor is also stored as a reciprocal.
                  reportData.m_heightScaleFactor = 1 / csd.HeightScaleFactor_TGO_Style(reportData.LocalLatitude, reportData.LocalEllipsHeight);
                  reportData.m_combinedScaleFactor = 1 / CSDefinition.GroundScaleFactor(1 / reportData.m_heightScaleFactor, reportData.m_projectionScaleFactor);

                }
              }
            }
          }
          // A new feature code observation is filled for each point. RawString becomes the feature
          // code, and the attribute string is kept for the Attributes XML attribute that
          // PointReportData.Write adds.
          FeatureCodeObservation fc = new FeatureCodeObservation(project);
          fc.Populate(point);
          reportData.FeatureCode = fc.RawString;
          reportData.Attributes = fc.GetAttributeString(true);

          pointData.Add(reportData);

          // Cancellation is checked only when a progress bar is present, and only after the
          // current row has been added. Returning here skips the sort, and the partial list is
          // kept and reused by later calls because it is no longer empty.
          if (progressBar != null)
          {
            if (progressBar.Cancelled)
            {
              return;
            }

            // When the counter reaches a multiple of the step, the step grows by another point
            // count divided by minPPM, and the progress is set from the counter divided by the
            // total count.
            if (count++ % multiplier == 0)
            {
              multiplier = Convert.ToInt32(Math.Max(1, multiplier + pointsToGetDataFor.Count / minPPM));
              progressBar.SetProgress(count++ / pointsToGetDataFor.Count);
            }
          }
        }
      }

      // Sorting happens only after all rows are added, using PointDataComparer: point name first,
      // then serial number.
      pointData.Sort(new PointDataComparer());
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.ReportRenderingBegin">ReportRenderingBegin</see>
    /// </summary>
    /// <param name="e"><see cref="Brimeto.Vce.ReportEngine.ReportRenderingBeginArgs">ReportRenderingBeginArgs</see></param>
    public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
    {
      // The cast gives null for contexts that are not XSLT contexts; the progress bar flag is then
      // left alone, but the rows are still built.
      XSLTReportRenderingContext context = e.ReportRenderingContext as XSLTReportRenderingContext;

      // The threshold counts all points in the project, even when only a selection will be
      // reported. Above 50 points the rows are built through RunWithProgressBar; at 50 or fewer
      // they are built directly without a progress bar.
      if (RawDataContainer.ProvideRawDataContainer(this.Project).AllPoints.Count > 50)
      {
        if (context != null)
        {
          context.ShowProgressBar = true;
        }
        e.ReportRenderingContext.RunWithProgressBar(LocalizePoints);
      }
      else
      {
        if (context != null)
        {
          context.ShowProgressBar = false;
        }

        LocalizePoints(null, e.ReportRenderingContext);
      }
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.ShowReport">ShowReport</see>
    /// </summary>
    /// <param name="context"><see cref="Brimeto.Vce.ReportEngine.IReportRenderingContext">IReportRenderingContext</see></param>
    public override void ShowReport(IReportRenderingContext context)
    {
      // The active layout format picks the path: RDLC layouts get a data source and parameters
      // here, and any other format goes to the base class.
      if (ReportDefinition.ActiveLayoutFormat == ReportFormat.Rdlc)
      {
        SetRdlcData(context as RdlcReportRenderingContext);
      }
      else
      {
        base.ShowReport(context);
      }
    }

    private void SetRdlcData(RdlcReportRenderingContext context)
    {

      // A context that is not an RdlcReportRenderingContext arrives as null from the caller's cast
      // and is ignored.
      if (context == null)
      {
        return;
      }

      // The data source name must match the dataset name in the RDLC layout. It binds the
      // PointReportData rows gathered by LocalizePoints, so the list is empty if that method has
      // not run.
      context.LocalReport.DataSources.Add(new ReportDataSource("xdsPointReport", pointData));
      context.LocalReport.SetParameters(GetParameters(context).ToArray());
    }

    /// <summary>
    /// Returns true only when the project's coordinate system definition is a SiteCalibration that
    /// has a site location; a missing container gives false.
    /// </summary>
    private bool CSDefinitionHasSiteLocation()
    {
      CSDContainer csd = CSDContainer.ProvideCSDContainer(this.Project);
      if (csd == null)
      {
        return false;
      }

      if (csd.CSD is SiteCalibration && ((SiteCalibration)csd.CSD).HasSiteLocation)
      {
        return true;
      }

      return false;
    }

    private List<ReportParameter> GetParameters(RdlcReportRenderingContext context)
    {
      List<ReportParameter> parameter = new List<ReportParameter>();

      // The layout has 13 fixed columns, and each enabled show flag adds one. For example, turning
      // on history and codes gives 15.
      int numberColumns = 13;
      if (this.showPointHistory)
      {
        numberColumns += 1;
      }
      if (this.showPointId)
      {
        numberColumns += 1;
      }
      if (this.showPointGeodeticCoordinates)
      {
        numberColumns += 1;
      }
      if (this.showPointCodes)
      {
        numberColumns += 1;
      }

      parameter.Add(new ReportParameter("ReportTitle", this.m_Name));
      // This second title is a fixed literal rather than a resource string, unlike the other
      // headers.
      parameter.Add(new ReportParameter("ReportTitle1", "点数据表"));
      parameter.Add(new ReportParameter("ProjectGuid", ((Project)base.Project).Guid.ToString()));
      parameter.Add(new ReportParameter("ReportDescription", this.m_Description));
      parameter.Add(new ReportParameter("NumberColumns", numberColumns.ToString()));

      // The header pair and height label depend on the view coordinate. Grid follows the project's
      // coordinate order, while Local and Global send latitude then longitude with an ellipsoid
      // height label.
      if (viewCoordinate == PointReportViewCoordinate.Grid)
      {
        // NorthingEasting order puts northing in the first projection column; any other order puts
        // easting first.
        if (base.Project.Units.Coordinate.CoordinateOrder == CoordinateOrder.NorthingEasting)
        {
          parameter.Add(new ReportParameter("ProjectionCoordination1", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_NORTHING", true)));
          parameter.Add(new ReportParameter("ProjectionCoordination2", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_EASTING", true)));
        }
        else
        {
          parameter.Add(new ReportParameter("ProjectionCoordination1", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_EASTING", true)));
          parameter.Add(new ReportParameter("ProjectionCoordination2", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_NORTHING", true)));
        }
        parameter.Add(new ReportParameter("ElevationAbove", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_ELEVATION_ABOVE", true)));
      }
      else if (viewCoordinate == PointReportViewCoordinate.Local)
      {
        parameter.Add(new ReportParameter("ProjectionCoordination1", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_LOCAL_LATITUDE", true)));
        parameter.Add(new ReportParameter("ProjectionCoordination2", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_LOCAL_LONGITUDE", true)));
        parameter.Add(new ReportParameter("ElevationAbove", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_ELLIPSOID_ABOVE", true)));
      }
      else
      {
        parameter.Add(new ReportParameter("ProjectionCoordination1", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_GLOBAL_LATITUDE", true)));
        parameter.Add(new ReportParameter("ProjectionCoordination2", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_GLOBAL_LONGITUDE", true)));
        parameter.Add(new ReportParameter("ElevationAbove", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_ELLIPSOID_ABOVE", true)));
      }

      // The elevation column title is sent for every view type.
      parameter.Add(new ReportParameter("ElevationColumnTitle", AssemblyContext.GetResourceString("T6(neu)_HEADER_COLUMN_ELEVATION", true)));

      // Optional column titles are numbered from TableColumn13 in a fixed order: history, id,
      // geodetic, codes. A title's number therefore depends on which earlier flags are on; for
      // example, id and codes alone give TableColumn13 and TableColumn14.
      int currentIndex = 13;
      if (this.showPointHistory)
      { parameter.Add(new ReportParameter(string.Format("TableColumn{0}", currentIndex++), @"历史记录")); }
      if (this.showPointId)
      { parameter.Add(new ReportParameter(string.Format("TableColumn{0}", currentIndex++), @"点ID")); }
      if (this.showPointGeodeticCoordinates)
      { parameter.Add(new ReportParameter(string.Format("TableColumn{0}", currentIndex++), @"WGS-84 坐标系")); }
      if (this.showPointCodes)
      { parameter.Add(new ReportParameter(string.Format("TableColumn{0}", currentIndex++), @"特征码")); }
      // Fills unused numbers below 14 with empty titles. With no flag on, TableColumn13 is sent
      // empty; with any flag on, currentIndex is already at least 14 and nothing is added.
      for (int i = currentIndex; i < 14; i++)
      {
        parameter.Add(new ReportParameter(string.Format("TableColumn{0}", i), string.Empty));
      }

      // The value is the string form of whether the stored export name differs from "PDF" under
      // string.Compare. Before any export the name is empty, so the value is "True".
      parameter.Add(new ReportParameter("IsPdf", (string.Compare(exportFormatName, "PDF") != 0).ToString()));

      return parameter;
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.Write">Write</see>
    /// </summary>
    /// <param name="stream"><see cref="Brimeto.Vce.Interfaces.Report.IReportStream">IReportStream</see></param>
    /// <param name="context"><see cref="Brimeto.Vce.ReportEngine.IReportRenderingContext">IReportRenderingContext</see></param>
    public override void Write(IReportStream stream, IReportRenderingContext context)
    {
      // Three root nodes are created: the view type as an int, the Points container that gets one
      // RawObservation child per row, and the PointsSettings flags.
      IReportNode viewNode = stream.CreateRootNode("ViewCoordinate");
      viewNode.Add("ViewCoordinate", (int)viewCoordinate);

      IReportNode report = stream.CreateRootNode("Points");

      IReportNode headerNode = stream.CreateRootNode("PointsSettings");
      headerNode.Add("ShowRawObservationPointHistory", showPointHistory);
      headerNode.Add("ShowRawObservationPointId", showPointId);
      // The output node name for the geodetic flag is ShowRawObservationPointGeoCoordinate, which
      // differs from the settings key, so layouts must read this name.
      headerNode.Add("ShowRawObservationPointGeoCoordinate", showPointGeodeticCoordinates);
      headerNode.Add("ShowRawObservationPointCodes", showPointCodes);

      // Rows come from pointData in sorted order; if LocalizePoints has not run, only the settings
      // nodes and an empty Points node are written.
      foreach (PointReportData data in pointData)
      {
        IReportNode node = report.CreateChildNode("RawObservation");

        data.Write(node);
      }
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.OnReportExport">OnReportExport</see>
    /// </summary>
    /// <param name="viewer"><see cref="Microsoft.Reporting.WinForms.ReportViewer">ReportViewer</see></param>
    /// <param name="e"><see cref="Brimeto.Vce.ReportEngine.ReportExportArgs">ReportExportArgs</see></param>
    public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
    {
      // Stores the chosen export extension name for the IsPdf parameter and asks for a refresh on
      // export, so the parameters can be sent again with that name.
      exportFormatName = e.ReportExportEventArgs.Extension.Name;
      e.RefreshReportOnExport = true;
    }

    /// <summary>
    /// <see cref="Brimeto.Vce.ReportEngine.ReportBase.GetProperties">GetProperties</see>
    /// </summary>
    /// <returns><see cref="Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection">PGObjectCollection</see></returns>
    public override PGObjectCollection GetProperties()
    {
      // The property object reads the report's current values when it is built, so its entries
      // reflect the settings as they were on the first call.
      if (gridProps == null)
      {
        gridProps = new PointListingReport.PointListingReportProperties(this);
      }
      return gridProps;
    }

    #endregion Public Methods

    #region Private Methods
    /// <summary>
    /// Orders PointReportData rows by Helpers.CompareId on point names and breaks ties by serial
    /// number, lower first. Objects that are equal by Equals, or that are not both PointReportData,
    /// compare as 0.
    /// </summary>
    internal class PointDataComparer : IComparer
    {
      #region IComparer Members

      /// <summary>
      /// Compare one <see cref="PointReportData"/> to another
      /// </summary>
      /// <param name="x">First point data</param>
      /// <param name="y">Second point data</param>
      /// <returns>Returns -1, 0, or 1 based on whether first point is less than, equal to or greater than second point</returns>
      public int Compare(object x, object y)
      {
        if (x is PointReportData && y is PointReportData)
        {
          if (x.Equals(y) == false)
          {
            PointReportData data = (PointReportData)x;
            PointReportData other = (PointReportData)y;

            int result = Helpers.CompareId(data.PointName, other.PointName);
            if (result == 0)
            {
              if (data.SerialNumber <= other.SerialNumber)
              {
                return -1;
              }
              else
              {
                return 1;
              }
            }
            else
            {
              return result;
            }
          }
        }
        return 0;
      }

      #endregion IComparer Members
    }

    /// <summary>
    /// 点报告数据
    /// </summary>
    public class PointReportData
    {
      /// <summary>
      /// Every string starts empty and every number 0, so any field LocalizePoints does not set is
      /// written out as 0 or empty.
      /// </summary>
      internal PointReportData()
      {
        serialNumber = 0;
        this.northing = 0;
        this.point = string.Empty;
        this.fc = string.Empty;
        this.atts = string.Empty;
        this.easting = 0;
        this.elevation = 0;
        this.local_lon = 0;
        this.local_lat = 0;
        this.local_ele = 0;
        this.global_lon = 0;
        this.global_lat = 0;
        this.global_ele = 0;
      }
      private uint serialNumber;
      public uint SerialNumber
      {
        get { return serialNumber; }
        set { serialNumber = value; }
      }

      private string point;
      public string PointName
      {
        get { return this.point; }
        set { this.point = value; }
      }

      private double northing;
      public double Northing
      {
        get { return this.northing; }
        set { this.northing = value; }
      }

      private double easting;
      public double Easting
      {
        get { return this.easting; }
        set { this.easting = value; }
      }

      private double elevation;
      public double Elevation
      {
        get { return this.elevation; }
        set { this.elevation = value; }
      }

      private string fc;
      public string FeatureCode
      {
        get { return this.fc; }
        set { this.fc = value; }
      }

      private string atts;
      public string Attributes
      {
        get { return this.atts; }
        set { this.atts = value; }
      }

      private double local_lon;
      public double LocalLongitude
      {
        get { return this.local_lon; }
        set { this.local_lon = value; }
      }
      private double local_lat;
      public double LocalLatitude
      {
        get { return this.local_lat; }
        set { this.local_lat = value; }
      }

      private double local_ele;
      public double LocalEllipsHeight
      {
        get { return this.local_ele; }
        set { this.local_ele = value; }
      }

      private double global_lon;
      public double GlobalLongitude
      {
        get { return this.global_lon; }
        set { this.global_lon = value; }
      }
      private double global_lat;
      public double GlobalLatitude
      {
        get { return this.global_lat; }
        set { this.global_lat = value; }
      }

      private double global_ele;
      public double GlobalEllipsHeight
      {
        get { return this.global_ele; }
        set { this.global_ele = value; }
      }

      /// <summary>
      /// These four properties wrap internal fields so that LocalizePoints can pass the fields by
      /// ref to GetScaleConvergence; C# does not allow properties as ref arguments.
      /// </summary>
      public double ProjectionScaleFactor { get { return m_projectionScaleFactor; } set { m_projectionScaleFactor = value; } }
      public double HeightScaleFactor { get { return m_heightScaleFactor; } set { m_heightScaleFactor = value; } }
      public double CombinedScaleFactor { get { return m_combinedScaleFactor; } set { m_combinedScaleFactor = value; } }
      public double MeridianConvergence { get { return m_meridianConvergence; } set { m_meridianConvergence = value; } }

      /// <summary>
      /// Returns the difference of MS from 1 multiplied by a fixed constant, so MS = 1 gives 0.
      /// </summary>
      private static double NsfromMeridianShift(double MS) { return (MS - 1) * 206264.806; }
      internal double m_projectionScaleFactor = 0;
      internal double m_heightScaleFactor = 0;
      internal double m_combinedScaleFactor = 0;
      internal double m_meridianConvergence = 0;
     

      /// <summary>
      /// Writes the point data to the given report node.
      /// </summary>
      /// <param name="node"></param>
      public void Write(IReportNode node)
      {
        // Node names and order form the contract with the XSLT layout: name, serial number,
        // feature code with an optional Attributes attribute, then Raw, ScaleFactors, Global and
        // Local child nodes.
        node.Add("点名", this.point);

        node.Add("SerialNumber", serialNumber);

        IReportNode featureCodeNode = node.Add("外作业编码", this.fc);
        // The attribute is added only when the feature code node was returned and the attribute
        // string is not empty.
        if (featureCodeNode != null)
        {
          if (this.atts != string.Empty)
          {
            featureCodeNode.AddAttribute("Attributes", this.atts);
          }
        }
        // Add Raw Node
        IReportNode rawNode = node.CreateChildNode("Raw");
        rawNode.Add("Northing", this.northing);
        rawNode.Add("Easting", this.easting);
        rawNode.Add("Elevation", this.elevation);

        IReportNode scale = node.CreateChildNode("ScaleFactors");
        {
          scale.Add("ProjectionScaleFactor", m_projectionScaleFactor);
          // The height scale factor is written under the name ElevationScaleFactor.
          scale.Add("ElevationScaleFactor", m_heightScaleFactor);
          scale.Add("CombinedScaleFactor", m_combinedScaleFactor);
          scale.Add("MeridianConvergence", m_meridianConvergence);

        }

        IReportNode global = node.CreateChildNode("Global");
        global.Add("Longitude", this.global_lon);
        global.Add("Latitude", this.global_lat);
        global.Add("height", this.global_ele);

        // Add Local Node
        IReportNode localNode = node.CreateChildNode("Local");
        localNode.Add("Longitude", this.local_lon);
        localNode.Add("Latitude", this.local_lat);
        localNode.Add("height", this.local_ele);
      }
    }
    /// <summary>
    /// 点参考坐标视图
    /// </summary>
    public enum PointReportViewCoordinate
    {
      /// <summary>
      /// These are the ints saved under ViewCoordinateType; Grid is 0, which matches the default
      /// used when the key is missing.
      /// </summary>
      Grid = 0,
      Local = 1,
      Global = 2

    }
    /// <summary>
    /// Looks up the adjustment result block for the project and shows the warning text of the first
    /// ConstraintUsedInformation event. When there is no block or no such event, nothing is shown.
    /// </summary>
    private static void GeodeticCaution(Project project)
    {
      TerraNETAdjustmentResults.TerraNETResultBlock terraNETResultBlock = TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project);
      if (terraNETResultBlock != null)
      {
        using (IEnumerator<TerraNETAdjustmentResults.IAdjustmentEvent> iter = terraNETResultBlock.AdjustmentEvents.GetEnumerator())
        {
          while (iter.MoveNext())
          {
            TerraNETAdjustmentResults.IAdjustmentEvent adjustmentEvent = iter.Current;
            if (adjustmentEvent is TerraNETAdjustmentResults.ConstraintUsedInformation)
            {
              VceMessageBox.ShowInformation(((TerraNETAdjustmentResults.ConstraintUsedInformation)adjustmentEvent).WarningCoordinatesShouldNotBeUsed);
              break;
            }
          }
        }
      }
    }
    #endregion

    #region Report Property Object Classes

    /// <summary>
    /// Object to represent the <see cref="Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection">PGObjectCollection</see> for <see cref="PointListingReport">PointListingReport</see>
    /// </summary>
    /// <remark>This object represents the report options displayed in the appropriate tree view.
    /// Also responsible for handling modifying the report options.</remark>
    private class PointListingReportProperties : ReportProperties
    {
      /// <summary>
      /// One property-grid entry per report setting. The constructor wires each one to a handler
      /// that calls the matching private setter, which saves the value to the report definition.
      /// </summary>
      protected PGObjectData m_PGOViewCoordinate;
      private PGObjectData m_PGORawObservationShowHistory;
      private PGObjectData m_PGORawObservationShowId;
      private PGObjectData m_PGORawObservationShowGeologicEntities;
      private PGObjectData m_PGORawObservationShowCodes;

      /// <summary>
      /// The constructor for <see cref="PointListingReportProperties">PointListingReportProperties</see>
      /// </summary>
      /// <param name="report"></param>
      public PointListingReportProperties(ReportBase report) : base(report, true)
      {
        // The base entries are removed first so that header and footer can be added back after
        // this report's own entries; the automatic display options entry is not added back.
        Remove(m_PGOAutomaticDisplayOptions);
        Remove(m_PGOReportHeader);
        Remove(m_PGOReportFooter);

        List<Attribute> attributesViewCoordinate = new List<Attribute>();
        // The enum converter is used for the view coordinate entry, and the show-hide converter
        // for the four flag entries.
        attributesViewCoordinate.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.EnumConverter)));

        // Each entry starts from the report's current value, read through the report's private
        // property, which a nested class is allowed to access.
        m_PGOViewCoordinate = new PGObjectData(((PointListingReport)m_Report).ViewCoordinate, AssemblyContext.GetResourceString("(neu)_PG_VIEW_COORDINATE_NAME", true), AssemblyContext.GetResourceString("(neu)_PG_VIEW_COORDINATE_DESCRIPTION", true), string.Empty, attributesViewCoordinate, false);
        m_PGOViewCoordinate.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(PGOViewCoordinateValueChanged);

        List<Attribute> attributesShowHide = new List<Attribute>();
        attributesShowHide.Add(new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)));

        this.m_PGORawObservationShowHistory = new PGObjectData(((PointListingReport)m_Report).ShowPointHistory, AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_HISTORY_NAME", true), AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_HISTORY_DESCRIPTION", true), string.Empty, attributesShowHide, false);
        this.m_PGORawObservationShowHistory.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(PGORawObservationShowHistoryValueChanged);

        this.m_PGORawObservationShowId = new PGObjectData(((PointListingReport)m_Report).ShowPointId, AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_ID_NAME", true), AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_ID_DESCRIPTION", true), string.Empty, attributesShowHide, false);
        this.m_PGORawObservationShowId.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(PGORawObservationShowIdValueChanged);

        this.m_PGORawObservationShowGeologicEntities = new PGObjectData(((PointListingReport)m_Report).ShowPointGeodeticCoordinates, AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_GEODETIC_COORD_NAME", true), AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_GEODETIC_COORD_DESCRIPTION", true), string.Empty, attributesShowHide, false);
        this.m_PGORawObservationShowGeologicEntities.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(PGORawObservationShowGeologicEntitiesValueChanged);

        this.m_PGORawObservationShowCodes = new PGObjectData(((PointListingReport)m_Report).ShowPointCodes, AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_CODES_NAME", true), AssemblyContext.GetResourceString("(neu)_PG_SHOW_POINT_CODES_DESCRIPTION", true), string.Empty, attributesShowHide, false);
        this.m_PGORawObservationShowCodes.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(PGORawObservationShowCodesValueChanged);

        List<PGObjectData> pgoList = new List<PGObjectData>();
        pgoList.Add(this.m_PGOViewCoordinate);

        pgoList.Add(this.m_PGORawObservationShowHistory);
        pgoList.Add(this.m_PGORawObservationShowId);
        pgoList.Add(this.m_PGORawObservationShowGeologicEntities);
        pgoList.Add(this.m_PGORawObservationShowCodes);

        pgoList.Add(this.m_PGOReportHeader);
        pgoList.Add(this.m_PGOReportFooter);

        // Entries are added in list order: the view coordinate first, then the four flags, then
        // header and footer.
        AddPropertyObjects(pgoList);
      }

      /// <summary>
      /// Event handler for <see cref="PointListingReport.ShowPointHistory">ShowRawObservationPointHistory</see> change.
      /// </summary>
      /// <param name="sender">Object that sends the event.</param>
      private void PGORawObservationShowHistoryValueChanged(System.Object sender)
      {
        ((PointListingReport)m_Report).ShowPointHistory = (bool)this.m_PGORawObservationShowHistory.Value;
      }

      /// <summary>
      /// Event handler for <see cref="PointListingReport.ShowPointId">ShowRawObservationPointId</see> change.
      /// </summary>
      /// <param name="sender">Object that sends the event.</param>
      private void PGORawObservationShowIdValueChanged(System.Object sender)
      {
        ((PointListingReport)m_Report).ShowPointId = (bool)this.m_PGORawObservationShowId.Value;
      }

      /// <summary>
      /// Event handler for <see cref="PointListingReport.ShowPointCodes">ShowRawObservationPointCodes</see> change.
      /// </summary>
      /// <param name="sender">Object that sends the event.</param>
      private void PGORawObservationShowCodesValueChanged(System.Object sender)
      {
        ((PointListingReport)m_Report).ShowPointCodes = (bool)this.m_PGORawObservationShowCodes.Value;
      }

      /// <summary>
      /// Event handler for <see cref="PointListingReport.ShowPointGeodeticCoordinates">ShowRawObservationPointGeodeticCoordinates</see> change.
      /// </summary>
      /// <param name="sender">Object that sends the event.</param>
      private void PGORawObservationShowGeologicEntitiesValueChanged(System.Object sender)
      {
        ((PointListingReport)m_Report).ShowPointGeodeticCoordinates = (bool)(this.m_PGORawObservationShowGeologicEntities.Value);
      }
      /// <summary>
      /// Event handler for <see cref="PointListingReport.ViewCoordinate">ViewCoordinate</see> change.
      /// </summary>
      /// <param name="sender">Object that sends the event.</param>
      private void PGOViewCoordinateValueChanged(System.Object sender)
      {
        ((PointListingReport)m_Report).ViewCoordinate = (PointReportViewCoordinate)this.m_PGOViewCoordinate.Value;
      }

      /// <summary>
      /// 所有的报告选项,更改以后更新。
      /// </summary>

      protected override bool Save()
      {
        ((PointListingReport)m_Report).ViewCoordinate = (PointReportViewCoordinate)this.m_PGOViewCoordinate.Value;
        // After the view coordinate is applied to the report again, its current value becomes the
        // entry's default, and then the base class performs its own save and returns its result.
        this.m_PGOViewCoordinate.DefaultValue = this.m_PGOViewCoordinate.Value;

        return base.Save();
      }
    }

    #endregion Report Property Object Classes
  }
}
