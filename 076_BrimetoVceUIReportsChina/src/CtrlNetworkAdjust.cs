/*
 * Gathers GNSS network adjustment results from a project and writes them into a report stream as
 * six root nodes of row data. The constructor seeds summary statistics from the project's TerraNET
 * result block and copies projection and ellipsoid values from its coordinate system definition.
 * InitializeSettings builds the settings wrappers. ReportRenderingBegin runs LoadData, with or
 * without a progress bar, which is expected to fill the row lists. Write then emits whatever those
 * lists hold, so calling it before LoadData produces root nodes with no children.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.DiskIO;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.GNSSData.ProcessingResults;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ReportsChina
{
    [Report]
    [Guid("1D48EE2F-41BB-44C9-A4C3-71954E3D5038")]
    public partial class CtrlNetworkAdjust : ReportBase
    {
        #region Private Fields

        /// <summary>
        /// The project.
        /// </summary>
        private Project project;
        private string processStatus = "";
        private CtrlNetworkAdjust.NetWorkAdjustSettings netWorkAdjustSettings;
        private CtrlNetworkAdjust.NetWorkAdjustVisibilitySettings netWorkAdjustVisibilitySettings;

        /// <summary>
        /// Each list holds one kind of report row; Write sends each list to its own root node, and
        /// a list that stays empty still yields its root node, just without children.
        /// </summary>
        List<NetworkResultData> networkResultDataList = new List<NetworkResultData>();
        List<BaselineResultData> baselineResultDataList = new List<BaselineResultData>();
        List<BaselineReliabilityData> baselineReliabilityDataList = new List<BaselineReliabilityData>();
        List<PointData> pointDataList = new List<PointData>();
        List<AdjustPointData> adjustPointDataList = new List<AdjustPointData>();
        List<ToleranceVectorData> toleranceVectorDataList = new List<ToleranceVectorData>();
        List<AdjustBaselineResultData> adjustBaselineResultDataList = new List<AdjustBaselineResultData>();

        /// <summary>
        /// Summary statistics for the adjustment; the constructor resets each one explicitly, but
        /// the class only assigns them, so their later meaning depends on how LoadData and the
        /// nested row types use them.
        /// </summary>
        private uint degreesOfFreedom;
        private string softwareVersion = string.Empty;
        private double degreesOfFreedomFactorForDegree;
        private double horRedundancy;
        private double verRedundancy;
        private double maxBaselineLengths;
        private double minBaselineLengths;
        private double srvDistance;
        private double maxObervationSigma;
        /// <summary>
        /// Running total of the redundancy numbers of all adjusted vectors; it relies on the field
        /// default of 0 because the constructor adds to it without resetting it first.
        /// </summary>
        private double redundancySum;

        private int adjustBaseLineCount;
        private int totalPoint;
        private int totalBaseLine;

        /// <summary>
        /// Projection and ellipsoid parameters copied from the coordinate system definition when
        /// the report is constructed; being doubles they are copied by value, so a later change to
        /// the project's coordinate system is not seen by this instance.
        /// </summary>
        double lon0Dm;
        double semiMajorAxis;
        double invF;
        private double residualcRreference;
        private double standardErrorOfUnitWeight;
        private double minHorControlPrecision;
        private double minVerControlPrecision;
        private double minHorPrecision;
        private double minVerPrecision;
        private double observeMinHorPrecision;
        private double observeMinVerPrecision;
        private double minObervationSigma;
        private double maxHorPrecision;
        private double maxVerPrecision;

        string datumNameStr;
        string coordinateSystemNameStr;
        string coordinateSystemLineOne;
        double f0;
        double cms;
        double redDuHeight;
        string coordinateSystemLineTwo;

        private IUnits units;
        double fn;
        double fe;
        private BaseLineMinorityType minorityType;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CtrlNetworkAdjust class.
        /// </summary>
        public CtrlNetworkAdjust(Project project) : base(project)
        {
            // Name and description come from localized resource strings keyed by the class name.
            this.project = project;
            this.m_Name = AssemblyContext.GetResourceString("CtrlNetworkAdjust_Name", true);
            this.m_Description = AssemblyContext.GetResourceString("CtrlNetworkAdjust_Description", true);
            this.units = project.Units;

            // The coordinate system container supplies the central longitude, false origin and
            // ellipsoid values read at the end of the constructor.
            CSDContainer coorContainer = CSDContainer.ProvideCSDContainer(project);

            this.degreesOfFreedom = 0;
            this.softwareVersion = string.Empty;
            this.degreesOfFreedomFactorForDegree = 0;
            this.horRedundancy = 0;
            this.verRedundancy = 0;
            this.maxBaselineLengths = 0;
            this.minBaselineLengths = 0;
            this.srvDistance = 0;
            this.maxObervationSigma = 0;

            // Seeded with double.MaxValue, the largest double, so any finite value is smaller; a
            // field that never receives a real value still holds MaxValue afterwards.
            this.minHorControlPrecision = double.MaxValue;
            this.minVerControlPrecision = double.MaxValue;
            this.minHorPrecision = double.MaxValue;
            this.minVerPrecision = double.MaxValue;
            this.observeMinHorPrecision = double.MaxValue;
            this.observeMinVerPrecision = double.MaxValue;
            this.minObervationSigma = double.MaxValue;

            // If the project has no TerraNET result block, redundancySum, the totals, the residual
            // reference and the unit-weight error all stay at 0.
            TerraNETResultBlock terraNETResultBlock = TerraNETResultBlock.FindTerraNETResultBlock(project);
            if (terraNETResultBlock != null)
            {
                foreach (AdjustedVectorResult adjustedVectorResult in terraNETResultBlock.AdjustedVectors)
                {
                    // Adds the redundancy number of every adjusted vector; for three vectors with
                    // 0.4, 0.5 and 0.6 the sum is 1.5.
                    this.redundancySum += adjustedVectorResult.m_redundancyNumber;
                }

                // Totals are the counts of adjusted vectors and adjusted points in the result
                // block, not of the raw data.
                this.totalBaseLine = terraNETResultBlock.AdjustedVectors.Count;
                this.totalPoint = terraNETResultBlock.AdjustedPoints.Count;
                // Computed as the unit-weight standard error squared, times the redundancy sum,
                // times GlobalConstants.EPSILON squared; for an error of 2 and a sum of 5 that is
                // 20 times EPSILON squared.
                this.residualcRreference = Math.Pow(terraNETResultBlock.StandardErrorOfUnitWeight, 2) * redundancySum * Math.Pow(GlobalConstants.EPSILON, 2);
                this.standardErrorOfUnitWeight = terraNETResultBlock.StandardErrorOfUnitWeight;
            }

            // Reset to zero here; nothing in this class increments it.
            this.adjustBaseLineCount = 0;
            this.lon0Dm = coorContainer.CSD.Projection.CentralLongitude;
            this.semiMajorAxis = coorContainer.CSD.Datum.Ellipsoid.SemiMajorAxis;
            this.invF = coorContainer.CSD.Datum.Ellipsoid.InverseFlattening;
            this.fn = coorContainer.CSD.Projection.FalseNorthing;
            this.fe = coorContainer.CSD.Projection.FalseEasting;
            this.datumNameStr = string.Empty;
            this.coordinateSystemNameStr = string.Empty;
            this.coordinateSystemLineOne = string.Empty;
            this.coordinateSystemLineTwo = string.Empty;
            this.f0 = 0;
            this.cms = 0;
            this.redDuHeight = 0;
        }


        #endregion
        #region Public Methods and Operators

        /// <summary>
        /// The initialize settings.
        /// </summary>
        /// <param name="definition">
        /// The definition.
        /// </param>
        public override void InitializeSettings(Brimeto.Vce.Interfaces.Report.IReportDefinition definition)
        {
            // The base call runs first, then the settings wrapper is built over m_Settings and the
            // visibility wrapper over this report.
            base.InitializeSettings(definition);

            // Initialize a local instance of the settings class
            this.netWorkAdjustSettings = new CtrlNetworkAdjust.NetWorkAdjustSettings(this.m_Settings);
            this.netWorkAdjustVisibilitySettings = new CtrlNetworkAdjust.NetWorkAdjustVisibilitySettings(this);

            // PlaceOnMenu is read from the options store under the report's qualified key, with
            // true passed as the fallback.
            this.ReportDefinition.PlaceOnMenu = OptionsManager.GetBool(this.ReportDefinition.FindQualifyKey("PlaceOnMenu"), true);
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Builds a new two-element array on each read, listing the network adjustment and GNSS
        /// processing features.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[] {
        Brimeto.Vce.License.Feature.NetworkAdjustment,
        Brimeto.Vce.License.Feature.GNSSProcessing};
            }
        }
        #endregion
        #region Public Methods and Operators

        /// <summary>
        /// The report rendering begin.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // Counts all raw data points in the project to decide how LoadData runs; with 9 or
            // more points it runs under the rendering context's progress bar, and with 8 or fewer
            // it is called directly with a null first argument, so LoadData must accept null
            // there.
            int rawDataCount = RawDataContainer.ProvideRawDataContainer(base.Project).AllPoints.Count;
            if (rawDataCount > 8)
            {
                e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(LoadData));
            }
            else
            {
                LoadData(null, e.ReportRenderingContext);
            }
        }

        /// <summary>
        /// The write.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        public override void Write(Brimeto.Vce.Interfaces.Report.IReportStream stream, IReportRenderingContext context)
        {
            // Root nodes are created in a fixed order: points, baseline details, network
            // precision, tolerance vectors, adjusted baselines and adjusted points; each row
            // writes its own fields into the child node made for it.
            var root = stream.CreateRootNode("pointsNode");
            foreach (CtrlNetworkAdjust.PointData pointData in pointDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode pointNode = root.CreateChildNode("pointNode");
                pointData.Write(pointNode);
            }

            var root1 = stream.CreateRootNode("baselineDetailsNode");
            foreach (CtrlNetworkAdjust.BaselineResultData baselineResultData in baselineResultDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode baselineResultNode = root1.CreateChildNode("baselineResultNode");
                baselineResultData.Write(baselineResultNode);
            }

            // Reliability rows go under the same baseline-details root as the baseline result
            // rows, after all of them, so that root holds two kinds of child node.
            foreach (CtrlNetworkAdjust.BaselineReliabilityData baselineReliabilityData in baselineReliabilityDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode baselineReliabilityNode = root1.CreateChildNode("baselineReliabilityNode");
                baselineReliabilityData.Write(baselineReliabilityNode);
            }

            var root2 = stream.CreateRootNode("networkPrecisionNode");
            foreach (CtrlNetworkAdjust.NetworkResultData networkResultData in networkResultDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode networkResultNode = root2.CreateChildNode("networkResultNode");
                networkResultData.Write(networkResultNode);
            }

            var root3 = stream.CreateRootNode("toleranceVectorNode");
            foreach (CtrlNetworkAdjust.ToleranceVectorData toleranceVectorData in toleranceVectorDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode toleranceVectorNode = root3.CreateChildNode("toleranceVectorDataNode");
                toleranceVectorData.Write(toleranceVectorNode);
            }

            var root4 = stream.CreateRootNode("reliBaseLineDetailNode");
            foreach (CtrlNetworkAdjust.AdjustBaselineResultData adjustBaselineResultData in adjustBaselineResultDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode adjustBaselineResultNode = root4.CreateChildNode("adjustBaselineResultNode");
                adjustBaselineResultData.Write(adjustBaselineResultNode);
            }

            var root5 = stream.CreateRootNode("reliPointCoordinateNode");
            foreach (CtrlNetworkAdjust.AdjustPointData adjustPointData in adjustPointDataList)
            {
                Brimeto.Vce.Interfaces.Report.IReportNode adjustPointNode = root5.CreateChildNode("adjustPointNode");
                adjustPointData.Write(adjustPointNode);
            }
        }

        /// <summary>
        /// Scans the adjustment events in order and shows the warning text of the first
        /// ConstraintUsedInformation found, then returns, so at most one message box appears;
        /// nothing is shown when the result block is missing or no such event exists.
        /// </summary>
        private static void ShowConstraintUsedWarning(Project project)
        {
            TerraNETResultBlock terraNETResultBlock = TerraNETResultBlock.FindTerraNETResultBlock(project);
            if (terraNETResultBlock != null)
            {
                foreach (IAdjustmentEvent current in terraNETResultBlock.AdjustmentEvents)
                {
                    if (current is ConstraintUsedInformation)
                    {
                        VceMessageBox.ShowInformation(((ConstraintUsedInformation)current).WarningCoordinatesShouldNotBeUsed);
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Looks the processing result block up in the project's result container on every read
        /// instead of caching it; the direct casts throw if the container or the stored block has
        /// another type, while a null from Get passes through the cast as null.
        /// </summary>
        private GNSSProcResultBlock vectorData
        {
            get
            {
                ResultContainer container = (ResultContainer)Brimeto.Vce.Data.Results.ResultContainer.ProvideResultContainer(base.Project);
                return (GNSSProcResultBlock)container.Get(typeof(GNSSProcResultBlock));
            }
        }

        /// <summary>
        /// Fills three 3-element arrays of standard deviations for one baseline and returns false
        /// if any element is NaN. The covariance is rotated into the local frame at the start
        /// point's latitude and longitude, and the square roots of its diagonal give the local
        /// values. The square roots of the unrotated diagonal give the vector values. The azimuth
        /// and distance values come from the rotated matrix and the north-east difference between
        /// the two end points. The arrays are allocated before any computation, so the out
        /// parameters are set on every return path.
        /// </summary>
        private bool getStdDevs(GNSSBaselineProcessResult baseline, out double[] localStdDevs, out double[] azimuthDistanceStdDevs, out double[] vectorStdDevs)
        {
            IComponent startLatLon = baseline.StartPoint_LocalLLh.GetComponent(CoordComponentType.HORIZONTAL);

            localStdDevs = new double[3];
            azimuthDistanceStdDevs = new double[3];
            vectorStdDevs = new double[3];

            // startLatLon[0] and startLatLon[1] are passed to the rotation in the order the
            // horizontal component stores them.
            SymmetricMatrix rotMat = new RotateToLocalSystem(startLatLon[0], startLatLon[1]).RotateToLocal(baseline.Covariance);
            localStdDevs[0] = Math.Sqrt(rotMat[0, 0]);
            localStdDevs[1] = Math.Sqrt(rotMat[1, 1]);
            localStdDevs[2] = Math.Sqrt(rotMat[2, 2]);

            vectorStdDevs[0] = Math.Sqrt(baseline.Covariance[0, 0]);
            vectorStdDevs[1] = Math.Sqrt(baseline.Covariance[1, 1]);
            vectorStdDevs[2] = Math.Sqrt(baseline.Covariance[2, 2]);

            Vector azimuthDistance = null;
            IComponent startNorthEast = baseline.StartPoint_NEElev.GetComponent(CoordComponentType.HORIZONTAL);
            IComponent endNorthEast = baseline.EndPoint_NEElev.GetComponent(CoordComponentType.HORIZONTAL);
            double[] deltaNE = new double[2];
            // Difference taken end minus start, component by component, so the direction runs from
            // the start point to the end point.
            deltaNE[0] = endNorthEast[0] - startNorthEast[0];
            deltaNE[1] = endNorthEast[1] - startNorthEast[1];
            ErrorConversion.AzimuthDistanceStandardDeviation_From_CovarianceDeltaNE(new Vector(deltaNE), rotMat, out azimuthDistance);

            azimuthDistanceStdDevs[0] = azimuthDistance[0];
            azimuthDistanceStdDevs[1] = azimuthDistance[1];
            // The third azimuth-distance entry reuses the third local value rather than computing
            // a new one.
            azimuthDistanceStdDevs[2] = localStdDevs[2];

            // Math.Sqrt of a negative variance returns NaN, so a covariance diagonal that has gone
            // slightly negative makes the baseline fail here; for example a variance of -1e-10
            // gives NaN and the method returns false.
            if (this.ContainsNaN(localStdDevs))
            {
                return false;
            }
            if (this.ContainsNaN(azimuthDistanceStdDevs) || this.ContainsNaN(vectorStdDevs))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true at the first NaN found; an empty array returns false, and infinities are
        /// not NaN so they pass this check.
        /// </summary>
        private bool ContainsNaN(double[] array)
        {
            foreach (double element in array)
            {
                if (double.IsNaN(element))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
