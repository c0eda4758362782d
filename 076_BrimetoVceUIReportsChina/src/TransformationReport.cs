/*
 * Builds an RDLC report that lists project points with their grid coordinates, earth-centred
 * coordinates and a height difference, along with datum and projection parameters. The constructor
 * copies ellipsoid and projection values from the project's coordinate system once.
 * ReportRenderingBegin then triggers PrepareData, which fills the cached list of
 * TransFormationData rows, computes their mean height difference and sorts them with
 * PointDataComparer. ShowReport hands that list and the parameters from InitReportParameters to
 * the local report, so PrepareData must run before it. OnReportExport records the export
 * extension, which InitReportParameters later reads to set the UseGeoidSeparation flag.
 */
namespace Brimeto.Vce.UI.ReportsChina
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Reporting.WinForms;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Coordinates;
    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.UI.Controls;

    /// <summary>
    /// Defines the <see cref="TransformationReport" />.
    /// </summary>
    [Guid("5F044862-FE99-493B-BD26-05038FD1ABB3")]
    [Report]
    internal class TransformationReport : ReportBase
    {
        #region Private Fields

        /// <summary>
        /// Defines the project.
        /// </summary>
        private Project project;

        /// <summary>
        /// Defines the reporttype.
        /// </summary>
        private string reporttype = string.Empty;

        /// <summary>
        /// Defines the transFormationDatas.
        /// </summary>
        private ArrayList transFormationDatas = new ArrayList();

        /// <summary>
        /// Defines the ellipsoidSemiMajorAxis.
        /// </summary>
        private double ellipsoidSemiMajorAxis;

        /// <summary>
        /// Defines the ellipsoidInverseFlattening.
        /// </summary>
        private double ellipsoidInverseFlattening;

        /// <summary>
        /// Defines the scaleFactor.
        /// </summary>
        private double scaleFactor;

        /// <summary>
        /// Defines the referenceLatitude.
        /// </summary>
        private double referenceLatitude;

        /// <summary>
        /// Defines the referenceScaleMultiplier.
        /// </summary>
        private double referenceScaleMultiplier;

        /// <summary>
        /// Defines the reservedParameterA.
        /// </summary>
        private double reservedParameterA;

        /// <summary>
        /// Defines the reservedParameterB.
        /// </summary>
        private double reservedParameterB;

        /// <summary>
        /// Defines the reservedParameterC.
        /// </summary>
        private double reservedParameterC;

        /// <summary>
        /// Defines the centralLongitude, in degrees.
        /// </summary>
        private double centralLongitude;

        /// <summary>
        /// Defines the falseNorthingFeet.
        /// </summary>
        private double falseNorthingFeet;

        /// <summary>
        /// Defines the falseEastingFeet.
        /// </summary>
        private double falseEastingFeet;

        /// <summary>
        /// Defines the geoidSeparation.
        /// </summary>
        private double geoidSeparation;

        /// <summary>
        /// Defines the deltaHeightMean.
        /// </summary>
        private double deltaHeightMean;

        /// <summary>
        /// Defines the reportProperties.
        /// </summary>
        private TransformationReportProperties reportProperties;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationReport"/> class.
        /// </summary>
        /// <param name="project">The project<see cref="Project"/>.</param>
        public TransformationReport(Brimeto.Vce.Core.Components.Project project)
            : base(project)
        {
            this.project = project;

            #region Setting Report Information

            // Name and Description come from resources; they are later used as the progress bar
            // title and description and passed to the report as parameters.
            this.m_Name = AssemblyContext.GetResourceString("HeightTransformation_Name", true);
            this.m_Description = AssemblyContext.GetResourceString("HeightTransformation_Description", true);

            #endregion

            #region setting report options information
            // The coordinate system values are read only here, at construction, so later changes
            // to the project's coordinate system do not reach the report parameters of an existing
            // report object.
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer csdContainer = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project);
            this.ellipsoidSemiMajorAxis = csdContainer.CSD.Datum.Ellipsoid.SemiMajorAxis;
            this.ellipsoidInverseFlattening = csdContainer.CSD.Datum.Ellipsoid.InverseFlattening;

            this.scaleFactor = csdContainer.CSD.Projection.ScaleFactor;
            // These five parameters are not read from the project and are always reported as zero.
            this.referenceLatitude = 0;
            this.referenceScaleMultiplier = 0;
            this.reservedParameterA = 0;
            this.reservedParameterB = 0;
            this.reservedParameterC = 0;
            // The projection holds the central longitude in radians; dividing by π and multiplying
            // by 180 gives degrees, so π/2 becomes 90.
            this.centralLongitude = csdContainer.CSD.Projection.CentralLongitude / Math.PI * 180.0;
            // Taking the stored offsets as metres, dividing by 0.3048 (metres per international
            // foot) gives feet: a false northing of 304.8 is reported as 1000.
            this.falseNorthingFeet = csdContainer.CSD.Projection.FalseNorthing / 0.3048;
            this.falseEastingFeet = csdContainer.CSD.Projection.FalseEasting / 0.3048;
            // Fixed value passed to the report as GeoidSeparation; it is not taken from the
            // project.
            this.geoidSeparation = 10;
            // Stays zero until PrepareData stores the mean height difference of its rows.
            this.deltaHeightMean = 0;
            #endregion
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the LicenseCodes.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // A new array holding both features is built on every read of the property.
                Brimeto.Vce.License.Feature[] featureArray1 = new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.Report, Brimeto.Vce.License.Feature.CoordinateConversion };
                return featureArray1;
            }
        }

        /// <summary>
        /// Gets the Key.
        /// </summary>
        public override string Key
        {
            get
            {
                // Constant key string, independent of the localized Name set in the constructor.
                return "TransformationReport";
            }
        }

        /// <summary>
        /// Gets the SupportedReportFormats.
        /// </summary>
        public override Brimeto.Vce.Interfaces.Report.ReportFormat SupportedReportFormats
        {
            get
            {
                // Only RDLC output is declared, which matches ShowReport rendering the RDLC layout
                // itself and leaving other layouts to the base class.
                return Brimeto.Vce.Interfaces.Report.ReportFormat.Rdlc;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The GetProperties.
        /// </summary>
        /// <returns>The <see cref="Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection"/>.</returns>
        public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
        {
            // Created on the first call and reused afterwards, so every caller gets the same
            // properties object for this report instance.
            if (this.reportProperties == null)
            {
                this.reportProperties = new TransformationReportProperties(this);
            }

            return this.reportProperties;
        }

        /// <summary>
        /// The IsAvailable.
        /// </summary>
        /// <param name="needMessage">The needMessage<see cref="bool"/>.</param>
        /// <param name="filter">The filter<see cref="IReportDataFilter"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public override bool IsAvailable(bool needMessage, IReportDataFilter filter)
        {
            // Availability depends only on the raw data holding at least one point; the coordinate
            // system and the computation state do not affect the result.
            Brimeto.Vce.Data.RawData.RawDataContainer rawData = Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(this.Project);

            if (rawData == null)
            {
                return false;
            }

            // A count of zero makes the report unavailable, whatever needMessage is.
            bool pointChangeCount = rawData.AllPoints.Count <= 0;
            if (pointChangeCount)
            {
                return false;
            }

            if (needMessage)
            {
                // With needMessage set the user may be asked to recompute, but the answer and the
                // result of IsUpToDate do not change the return value.
                this.IsUpToDate();
            }

            return true;
        }

        /// <summary>
        /// The IsUpToDate.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public bool IsUpToDate()
        {
            // Returns true at once when the results need no recompute; otherwise it asks the user
            // and, on Yes, launches the calculator task pane and checks the flag again.
            Brimeto.Vce.Data.Results.ResultContainer results = Brimeto.Vce.Data.Results.ResultContainer.ProvideResultContainer(this.Project);
            if (!results.ProjectNeedsRecompute)
            {
                return true;
            }

            // The localized prompt is formatted with the report Name as its only argument.
            if (VceMessageBox.Show(
                    string.Format(AssemblyContext.GetResourceString("UpdateCalculator", true), this.Name),
                    string.Empty,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Without a command launcher nothing can be started, so a Yes answer still ends in
                // false.
                if (InputSettings.CommandLauncher != null)
                {
                    InputSettings.LaunchHelperCommand("CalculatorTaskPane", null);
                    // True is returned only if the recompute flag is already cleared when
                    // LaunchHelperCommand returns.
                    if (!results.ProjectNeedsRecompute)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 构造报表数据集合
        /// </summary>
        /// <param name="progressBarControl">The progressBarControl<see cref="Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl"/>.</param>
        /// <param name="reportRenderingContext">The reportRenderingContext<see cref="IReportRenderingContext"/>.</param>
        private void PrepareData(Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl progressBarControl, IReportRenderingContext reportRenderingContext)
        {
            // Rows are built only while the list is empty, so later renderings of the same report
            // object reuse the rows, mean and order from the first run.
            if (this.transFormationDatas.Count <= 0)
            {
                // 数据容器
                var project = (Brimeto.Vce.Core.Components.Project)this.Project;
                var rawData = Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(project);
                var pointManager = rawData.PointManager;
                // With a scale-only projection no global positions are converted, so GeoX, GeoY,
                // GeoZ and DeltaHeight stay zero for every row.
                bool isScaleOnlyProjection = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project).IsScaleOnlyProjection;
                var csd = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project).CSD;


                // Create a list of SIDs of all selected points. If no point is selected, use all points in the project.
                IList<uint> sids = new List<uint>();
                // Selections from the rendering context are filtered to points; any other snap-in
                // is skipped, and each kept point contributes its serial number.
                if (((IReportDataFilter)reportRenderingContext).Selections != null)
                {
                    foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn selection in ((IReportDataFilter)reportRenderingContext).Selections)
                    {
                        if (!(selection is Vce.Coordinates.Point))
                        {
                            continue;
                        }

                        // The serial number is read through IUnique, the same key later used to
                        // look the point up in the project's Concordance.
                        sids.Add(((Brimeto.Vce.Interfaces.SnapIn.IUnique)selection).SerialNumber);
                    }
                }

                // An empty list, from no selection or from a selection without points, falls back
                // to every point in the raw data.
                if (sids.Count == 0)
                {
                    sids = rawData.AllPoints.ToList();
                }

                int pointIndex = 1;
                // Progress is reported about every hundredth of the points: 250 points give a step
                // of 2, while fewer than 100 give 0, which Math.Max raises to 1 so the modulo
                // below never divides by zero.
                int frequency = (int)Math.Max(1, sids.Count / 100);

                // Progress handling is skipped entirely when no progress bar is passed, as
                // ReportRenderingBegin does for one point or fewer.
                if (progressBarControl != null)
                {
                    progressBarControl.Title = this.Name;
                    progressBarControl.Description = this.Description;
                    progressBarControl.SetProgress(0);
                }

                foreach (uint sid in sids)
                {
                    // Serial numbers that resolve to nothing or to an object that is not a Point
                    // produce no row.
                    var point = project.Concordance[(uint)sid] as Point;

                    if (point != null)
                    {
                        var transFormationData = new TransFormationData();

                        #region snippet_FillDataGridByPoint
                        transFormationData.SerialNumber = point.SerialNumber;
                        transFormationData.PointName = point.PointID;
                        transFormationData.PointX = point.Position.Y;
                        transFormationData.PointY = point.Position.X;
                        transFormationData.PointZ = point.Position.Z;
                        #endregion

                        if (!isScaleOnlyProjection)
                        {
                            // The global LLH position is converted to WGS84 earth-centred XYZ; if
                            // the point has no such position, the Geo values and DeltaHeight keep
                            // their zero defaults.
                            var llh = point.GetPosition(CoordType.LLHGlobal);
                            if (llh != null)
                            {
                                var xyz = csd.ITransformer.GetWGS84XYZFromWGS84LLH(llh);
                                transFormationData.GeoX = xyz[0];
                                transFormationData.GeoY = xyz[1];
                                transFormationData.GeoZ = xyz[2];
                                // DeltaHeight is set only when the LLH position carries a
                                // Cartesian height component; rows without it keep zero and still
                                // count in the mean below.
                                if (llh.HasComponent(CoordComponentType.HeightCartesian))
                                {
                                    //调整后的椭球高，减去大地高差额
                                    var adjustHight = llh.GetComponent(CoordComponentType.HeightCartesian);
                                    // Subtracts the row's PointZ, which comes from the point's own
                                    // position, from the first value of that height component.
                                    transFormationData.DeltaHeight = adjustHight[0] - transFormationData.PointZ;
                                }
                            }
                        }

                        this.transFormationDatas.Add(transFormationData);

                        if (progressBarControl != null)
                        {
                            // Cancellation returns at once, skipping the mean and the sort; the
                            // rows added so far, including this one, stay in the list.
                            if (progressBarControl.Cancelled)
                            {
                                return;
                            }

                            if (pointIndex++ % frequency == 0)
                            {
                                frequency = (int)Math.Max(1, frequency + sids.Count / 100);
                                progressBarControl.SetProgress(pointIndex++ / sids.Count);
                            }
                        }
                    }
                }

                double sumDeltaHeight = 10;
                foreach (TransFormationData transFormationData in this.transFormationDatas)
                {
                    sumDeltaHeight = sumDeltaHeight + transFormationData.DeltaHeight;
                }

                // The sum is divided by the row count as a double, so with no rows the result is a
                // non-finite value instead of an exception.
                this.deltaHeightMean = sumDeltaHeight / this.transFormationDatas.Count;
                // Sorted last so the report lists rows in PointDataComparer order, by point name
                // and then by serial number.
                this.transFormationDatas.Sort(new PointDataComparer());
            }
        }

        /// <summary>
        /// The ReportRenderingBegin.
        /// </summary>
        /// <param name="reportRenderingBeginArgs">The reportRenderingBeginArgs<see cref="ReportRenderingBeginArgs"/>.</param>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs reportRenderingBeginArgs)
        {
            // Either cast may give null, since the context can be of a different type than both.
            XSLTReportRenderingContext xsltReportRenderingContext = reportRenderingBeginArgs.ReportRenderingContext as XSLTReportRenderingContext;
            Brimeto.Vce.Data.RawData.RawDataContainer rawData = Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(this.Project);
            RdlcReportRenderingContext rdlcReportRenderingContext = reportRenderingBeginArgs.ReportRenderingContext as RdlcReportRenderingContext;
            // With more than one point, data is prepared only for an RDLC context, through
            // RunWithProgressBar, which supplies the progress bar PrepareData uses; with one point
            // or none, PrepareData runs directly without a progress bar, for any context type.
            if (rawData.AllPoints.Count > 1)
            {
                if (xsltReportRenderingContext != null)
                {
                    xsltReportRenderingContext.ShowProgressBar = true;
                }

                if (rdlcReportRenderingContext != null)
                {
                    // PrepareData is passed as the callback, so its parameter list must match what
                    // RunWithProgressBar invokes.
                    reportRenderingBeginArgs.ReportRenderingContext.RunWithProgressBar(this.PrepareData);
                }
            }
            else
            {
                if (xsltReportRenderingContext != null)
                {
                    xsltReportRenderingContext.ShowProgressBar = false;
                }

                this.PrepareData(null, reportRenderingBeginArgs.ReportRenderingContext);
            }
        }

        /// <summary>
        /// The ShowReport.
        /// </summary>
        /// <param name="context">The context<see cref="IReportRenderingContext"/>.</param>
        public override void ShowReport(IReportRenderingContext context)
        {
            // When the RDLC layout is active but the context is not an RdlcReportRenderingContext,
            // the cast gives null and ShowRdlcReport returns without doing anything.
            if (this.ReportDefinition.ActiveLayoutFormat == ReportLayoutFormat.Rdlc)
            {
                var reportRenderingContext = context as RdlcReportRenderingContext;
                this.ShowRdlcReport(reportRenderingContext);
            }
            else
            {
                base.ShowReport(context);
            }
        }

        /// <summary>
        /// The ShowRdlcReport.
        /// </summary>
        /// <param name="rdlcReportRenderingContext">The rdlcReportRenderingContext<see cref="RdlcReportRenderingContext"/>.</param>
        private void ShowRdlcReport(RdlcReportRenderingContext rdlcReportRenderingContext)
        {
            // The data source name must match the dataset name in the RDLC definition, and the
            // list passed is the one PrepareData filled, so a report whose data was never prepared
            // shows no rows.
            if (rdlcReportRenderingContext == null)
            {
                return;
            }

            // 数据集合
            rdlcReportRenderingContext.LocalReport.DataSources.Add(new ReportDataSource(
                "dataset",
                this.transFormationDatas));

            // 参数集合
            rdlcReportRenderingContext.LocalReport.SetParameters(this.InitReportParameters(rdlcReportRenderingContext).ToArray());
        }

        /// <summary>
        /// The IsAvailablelibrary.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool IsAvailablelibrary()
        {
            // True only when the coordinate system definition is a site calibration that has a
            // site location; a missing container or any other definition type gives false.
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer csdContainer = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(this.Project);

            if (csdContainer == null)
            {
                return false;
            }

            if (csdContainer.CSD is Brimeto.Vce.Coordinates.CoordinateSystemDefinition.SiteCalibration)
            {
                return ((Brimeto.Vce.Coordinates.CoordinateSystemDefinition.SiteCalibration)csdContainer.CSD).HasSiteLocation;
            }

            return false;
        }

        /// <summary>
        /// The InitReportParameters.
        /// </summary>
        /// <param name="rdlcrenderingContext">The rdlcrenderingContext<see cref="RdlcReportRenderingContext"/>.</param>
        /// <returns>The <see cref="List{ReportParameter}"/>.</returns>
        private List<ReportParameter> InitReportParameters(RdlcReportRenderingContext rdlcrenderingContext)
        {
            // Every numeric value is turned into text with ToString under the current culture, so
            // the decimal separator the report receives follows the user's locale.
            // UseGeoidSeparation is "False" only when the stored export extension equals ".csv"
            // under a case-sensitive comparison; before any export the extension is empty, which
            // gives "True".
            List<ReportParameter> reportParameters = new List<ReportParameter>
            {
                // 报表描述信息
                new ReportParameter("ReportName", this.m_Name),
                new ReportParameter("ReportDescription", this.m_Description),
                new ReportParameter("ProjectGuid", ((Project)this.Project).Guid.ToString()),

                // 报表设置信息
                new ReportParameter("EllipsoidSemiMajorAxis", this.ellipsoidSemiMajorAxis.ToString()),
                new ReportParameter("EllipsoidInverseFlattening", this.ellipsoidInverseFlattening.ToString()),
                new ReportParameter("ScaleFactor", this.scaleFactor.ToString()),
                new ReportParameter("ReferenceLatitude", this.referenceLatitude.ToString()),
                new ReportParameter("ReferenceScaleMultiplier", this.referenceScaleMultiplier.ToString()),
                new ReportParameter("ReservedParameterA", this.reservedParameterA.ToString()),
                new ReportParameter("ReservedParameterB", this.reservedParameterB.ToString()),
                new ReportParameter("ReservedParameterC", this.reservedParameterC.ToString()),
                new ReportParameter("CentralLongitude", this.centralLongitude.ToString()),
                new ReportParameter("FalseNorthingFeet", this.falseNorthingFeet.ToString()),
                new ReportParameter("FalseEastingFeet", this.falseEastingFeet.ToString()),
                new ReportParameter("GeoidSeparation", this.geoidSeparation.ToString()),
                new ReportParameter("DeltaHeightMean", this.deltaHeightMean.ToString()),
                new ReportParameter("UseGeoidSeparation", string.Compare(this.reporttype, ".csv") != 0 ? "True" : "False")
            };

            return reportParameters;
        }

        /// <summary>
        /// Checks for helmert adjustment and shows message box if projection is set and the results are old.
        /// </summary>
        /// <param name="project">The project<see cref="Project"/>.</param>
        private static void CheckForHelmertAdjustment(Project project)
        {
            // Shows the warning text of the first ConstraintUsedInformation among the adjustment
            // events, so at most one message box appears, and none when no result block is found.
            var adjustmentResultBlock = Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project);

            if (adjustmentResultBlock != null)
            {
                foreach (Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.IAdjustmentEvent adjustmentEvent in adjustmentResultBlock.AdjustmentEvents)
                {
                    if (adjustmentEvent is Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.ConstraintUsedInformation)
                    {
                        Brimeto.Vce.UI.Controls.VceMessageBox.ShowInformation(((Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.ConstraintUsedInformation)adjustmentEvent).WarningCoordinatesShouldNotBeUsed);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The OnReportExport.
        /// </summary>
        /// <param name="reportViewer">The reportViewer<see cref="ReportViewer"/>.</param>
        /// <param name="reportExportArgs">The reportExportArgs<see cref="ReportExportArgs"/>.</param>
        public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer reportViewer, ReportExportArgs reportExportArgs)
        {
            // Stores the export file extension name that InitReportParameters compares with
            // ".csv", and requests a refresh of the report on export.
            this.reporttype = reportExportArgs.ReportExportEventArgs.Extension.Name;
            reportExportArgs.RefreshReportOnExport = true;
        }
        #endregion

        /// <summary>
        /// Defines the <see cref="TransformationReportProperties" />.
        /// </summary>
        private class TransformationReportProperties : ReportProperties
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="TransformationReportProperties"/> class.
            /// </summary>
            /// <param name="report">The report<see cref="ReportBase"/>.</param>
            public TransformationReportProperties(ReportBase report)
                : base(report, true)
            {
            }
        }

        /// <summary>
        /// Defines the <see cref="PointDataComparer" />.
        /// </summary>
        internal class PointDataComparer : IComparer
        {
            #region Public Methods

            /// <summary>
            /// The Compare.
            /// </summary>
            /// <param name="x">The x<see cref="object"/>.</param>
            /// <param name="y">The y<see cref="object"/>.</param>
            /// <returns>The <see cref="int"/>.</returns>
            public int Compare(object x, object y)
            {
                // Returns 0 when either argument is not a TransFormationData or both are equal by
                // Equals; TransFormationData does not override Equals, so only the same instance
                // counts as equal.
                if (x is TransFormationData && y is TransFormationData && !x.Equals(y))
                {
                    TransFormationData pointDataA = (TransFormationData)x;
                    TransFormationData pointDataB = (TransFormationData)y;

                    // Point names are ordered by the shared point ID comparison; when it reports a
                    // tie, the row with the larger serial number sorts later.
                    int compareResult = Vce.Interfaces.Point.Helpers.CompareId(pointDataA.PointName, pointDataB.PointName);

                    return compareResult != 0 ? compareResult : pointDataA.SerialNumber > pointDataB.SerialNumber ? 1 : -1;
                }

                return 0;
            }
            #endregion
        }

        /// <summary>
        /// Defines the <see cref="TransFormationData" />.
        /// </summary>
        public class TransFormationData
        {
            /// <summary>
            /// Internal, so rows are created only inside this assembly; every value starts at zero
            /// or empty, which is what the report shows for any part PrepareData leaves unfilled.
            /// </summary>
            internal TransFormationData()
            {
                SerialNumber = 0;
                PointName = string.Empty;
                PointX = 0;
                PointY = 0;
                PointZ = 0;
                GeoX = 0;
                GeoY = 0;
                GeoZ = 0;
                DeltaHeight = 0;
            }

            /// <summary>
            /// Gets or sets the SerialNumber.
            /// </summary>
            public uint SerialNumber { get; set; }

            /// <summary>
            /// Gets or sets the PointName.
            /// </summary>
            public string PointName { get; set; }

            /// <summary>
            /// Gets or sets the PointX.
            /// </summary>
            public double PointX { get; set; }

            /// <summary>
            /// Gets or sets the PointY.
            /// </summary>
            public double PointY { get; set; }

            /// <summary>
            /// Gets or sets the PointZ.
            /// </summary>
            public double PointZ { get; set; }

            /// <summary>
            /// Gets or sets the GeoX.
            /// </summary>
            public double GeoX { get; set; }

            /// <summary>
            /// Gets or sets the GeoY.
            /// </summary>
            public double GeoY { get; set; }

            /// <summary>
            /// Gets or sets the GeoZ.
            /// </summary>
            public double GeoZ { get; set; }

            /// <summary>
            /// Gets or sets the DeltaHeight.
            /// </summary>
            public double DeltaHeight { get; set; }
        }
    }
}
