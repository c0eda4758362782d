/*
 * Builds a Word report of point position deviations. Callers set the header fields through
 * properties and add design and measured point pairs with AddPoints. When the engine calls Write,
 * it emits a "VerticalSlopeResult" tree: first the header values and tolerances, then one Row per
 * point with design, measured and deviation coordinates, marking any deviation beyond tolerance
 * with a red font colour. ShowReport goes ahead only once at least one point has been added. After
 * the file is written, RunPostProcessing can pass it on through ExportReportToDorsatraExtension.
 */
using GARTEBEX.ViewModel.TransformPointCloud;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Data;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.Office;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Sdk.Utilities.Extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.FilterPanel;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Scanning;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.Reports
{

    /// <summary>
    /// 点群位置偏差表
    /// </summary>
    [Report]
    [Guid("E8C165D6-0B88-47E9-9A86-00E18FE7C799")]
    public class TransformPointCloudReport : ReportBase, IDocxReportExtension
    {

        private ReportProperties _reportProperties;
        private string _siteName;
        private string _scannerName;
        private string _ordererName;
        private string _workerName;
        private DateTime? _measuredDate;
        private string _deviceNumber;
        private string _workerCompany;
        private string _checkerName;
        /// <summary>
        /// Horizontal tolerance, applied to the X and Y deviations; a NaN value stops Write from
        /// emitting any tolerance and from colouring any value.
        /// </summary>
        private double _tolerance;
        /// <summary>
        /// Tolerance for the Z deviation; when it is NaN, Write replaces it with Tolerance before
        /// judging rows.
        /// </summary>
        private double _verticalTolerance;
        private bool _outputToDorsatra;

        /// <summary>
        /// Point rows in the order AddPoints received them; Write and ShowReport both read this
        /// list.
        /// </summary>
        private List<PointData> _dataList = new List<PointData>();
        /// <summary>
        /// Colour for out-of-tolerance values, written as the hex string that GetHex produces.
        /// </summary>
        private readonly Color _errorColor = Color.Red;

        /// <summary>
        /// Takes the display name and description from the string table; all other state starts at
        /// its field defaults.
        /// </summary>
        public TransformPointCloudReport(Brimeto.Vce.Core.Components.Project project) : base(project)
        {
            m_Name = StrongTypedStringTable.TransformPointCloudReport_Name;
            m_Description = StrongTypedStringTable.TransformPointCloudReport_Description;
        }

        /// <summary>
        /// Initializes the report with any settings that have been previously defined that were loaded from the settings provider.
        /// </summary>
        /// <param name="definition">The interface to a report definition instance that has been loaded from the report definition data provider.</param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
        }

        /// <summary>
        /// Set or get the site name.
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        /// <summary>
        /// Set or get the scanner name.
        /// </summary>
        public string ScannerName
        {
            get { return _scannerName; }
            set { _scannerName = value; }
        }
        /// <summary>
        /// Set or get the orderer name.
        /// </summary>
        public string OrdererName
        {
            get { return _ordererName; }
            set { _ordererName = value; }
        }

        /// <summary>
        /// Set or get the worker name.
        /// </summary>
        public string WorkerName
        {
            get { return _workerName; }
            set { _workerName = value; }
        }

        public DateTime? MeasuredDate
        {
            get { return _measuredDate; }
            set { _measuredDate = value; }
        }

        public string DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }

        public string WorkerCompany
        {
            get { return _workerCompany; }
            set { _workerCompany = value; }
        }

        public string CheckerName
        {
            get { return _checkerName; }
            set { _checkerName = value; }
        }

        /// <summary>
        /// Set or get the plan on slope tolerance.
        /// </summary>
        public double Tolerance
        {
            // Write overwrites this with its absolute value, so after a report run a caller reads
            // back a non-negative value.
            get { return _tolerance; }
            set { _tolerance = value; }
        }

        /// <summary>
        /// Like Tolerance, Write turns this into its absolute value, and it can end up holding
        /// Tolerance's value if it was NaN.
        /// </summary>
        public double VerticalTolerance
        {
            get { return _verticalTolerance; }
            set { _verticalTolerance = value; }
        }

        /// <summary>
        /// Becomes true only when Write reaches its last statement, so an exception inside Write
        /// leaves it false.
        /// </summary>
        private bool _successed = false;
        private string _message = string.Empty;

        public bool OutputToDorsatra
        {
            get { return _outputToDorsatra; }
            set { _outputToDorsatra = value; }
        }

        /// <summary>
        /// The title, the PDF conversion flag and the open-PDF flag below are passed unchanged to
        /// the export in RunPostProcessing.
        /// </summary>
        string _dorsatraDocumentTitle = string.Empty;
        public string DorsatraDocumentTitle
        {
            get { return _dorsatraDocumentTitle; }
            set { _dorsatraDocumentTitle = value; }
        }

        bool _dorsatraConvertToPdf = false;
        public bool DorsatraConvertToPdf
        {
            get { return _dorsatraConvertToPdf; }
            set { _dorsatraConvertToPdf = value; }
        }

        bool _dorsatraOpenPdf = false;
        public bool DorsatraOpenPdf
        {
            get { return _dorsatraOpenPdf; }
            set { _dorsatraOpenPdf = value; }
        }
        /// <summary>
        /// Get the success or failure to create the report.
        /// </summary>
        public bool Successed
        {
            get { return _successed; }
            private set { _successed = value; }
        }
        /// <summary>
        /// Get the message.
        /// </summary>
        public string Message
        {
            get { return _message; }
            private set { _message = value; }
        }

        /// <summary>
        /// The report requires the Report_IEReport licence feature.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get { return new Feature[] { Feature.Report_IEReport }; }
        }

        /// <summary>
        /// Fixed key string that identifies this report to the engine.
        /// </summary>
        public override string Key
        {
            get { return "30.20.5.20"; }
        }

        public override Brimeto.Vce.Interfaces.Report.ReportFormat SupportedReportFormats
        {
            get { return Brimeto.Vce.Interfaces.Report.ReportFormat.Word; }
        }

        /// <summary>
        /// Called to determine whether this object should be made available to the user for use.
        /// </summary>
        /// <param name="promptUser">when true; the user should be prompted to re-define a resource to which the object is linked that is unavailable; when false; the object will be interrogated to determine its availability.</param>
        /// <param name="filter">The data filter available for use in determining whether or not the report can run. Or, null if no filter is applicable.</param>
        /// <returns>true if the object is available and may be used; false if the object is not available and should not be used.</returns>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // Availability depends only on an open project; neither promptUser nor the filter is
            // consulted.
            return this.Project != null;
        }

        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // Launches the "TransformPointCloudReportUI" command, passing the report definition
            // along only when one is set.
            if (m_ReportDefinition != null)
                InputSettings.CommandLauncher.Launch("TransformPointCloudReportUI", null, base.ReportDefinition);
            else
                InputSettings.CommandLauncher.Launch("TransformPointCloudReportUI", null);
        }

        /// <summary>
        /// 出力データがある場合のみレポートを表示する
        /// </summary>
        /// <param name="context"></param>
        public override void ShowReport(IReportRenderingContext context)
        {
            // With no added points, nothing is shown and the base rendering never runs.
            if (_dataList.Any())
            {
                base.ShowReport(context);
            }
        }

        /// <summary>
        /// Xは国コードの違いから北方向、Yは東方向と表記上のXY逆を吸収する
        /// </summary>
        /// <returns></returns>
        private bool IsChangeDirectionXy()
        {
            // Returns true for the XY, XYZ, NE_E_N, NE_ZONE_E_N and UTM_E_N display orders; for
            // every other order, Write outputs coordinates as stored.
            var format = Project.Units.Coordinate.DisplayType;
            return ((format == CoordinateOrder.XY || format == CoordinateOrder.XYZ) || (format == CoordinateOrder.NE_E_N || format == CoordinateOrder.NE_ZONE_E_N || format == CoordinateOrder.UTM_E_N));
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            // When the display order needs it, swaps X and Y on each point written. The swap is
            // applied to the design, measured and deviation points alike, and X and Y share one
            // tolerance, so it changes which column a value appears in but never whether that
            // value is coloured.
            var convertPoint3D = IsChangeDirectionXy()
                        ? (Func<Point3D, Point3D>)(p => new Point3D(p.Y, p.X, p.Z))
                        : p => p;
            var rootNode = stream.CreateRootNode("VerticalSlopeResult");

            rootNode.Add(StrongTypedStringTable.Common_CaptionOrganization, this.OrdererName);
            rootNode.Add(StrongTypedStringTable.Common_CaptionWorker, this.WorkerName);
            rootNode.Add(StrongTypedStringTable.ReportDevice, this.ScannerName);
            rootNode.Add(StrongTypedStringTable.ScanningSite, this.SiteName);

            if (MeasuredDate.HasValue)
            {
                // The date is always formatted with the ja-JP culture; only the calendar varies.
                var culture = new CultureInfo("ja-JP");
                // An even numeric value of the DateFormat enum selects the Japanese era calendar,
                // so "gg" prints an era name and "y" the year within that era; an odd value keeps
                // the Gregorian calendar. For example, 2019-05-01 becomes era year 1 followed by
                // "/05/01".
                if (((int)Project.Units.Coordinate.DateFormat % 2) == 0)
                    culture.DateTimeFormat.Calendar = new JapaneseCalendar();

                rootNode.Add(StrongTypedStringTable.ExportReport_MeasurementDate, MeasuredDate.Value.ToString(@"ggy/MM/dd", culture));
            }
            else
                rootNode.Add(StrongTypedStringTable.ExportReport_MeasurementDate, "");


            rootNode.Add(StrongTypedStringTable.ReportDeviceNumber, DeviceNumber);
            rootNode.Add(StrongTypedStringTable.WorkerCompany, WorkerCompany);
            rootNode.Add(StrongTypedStringTable.CheckerName, CheckerName);

            // A NaN tolerance is left out of the header. Math.Abs turns a negative entry into its
            // magnitude, for example -0.05 into 0.05.
            if (!double.IsNaN(Tolerance))
            {
                Tolerance = Math.Abs(Tolerance);  // -0も除去
                rootNode.Add(StrongTypedStringTable.PlanSlopeAllowable, Tolerance);
            }
            if (!double.IsNaN(VerticalTolerance))
            {
                VerticalTolerance = Math.Abs(VerticalTolerance);  // -0も除去
                rootNode.Add(StrongTypedStringTable.CheckPointCloudVerticalTolerance, VerticalTolerance);
            }

            var reportNode = rootNode.CreateChildNode("OutputData");
            // This fallback runs after the header has been written, so the header leaves out the
            // vertical tolerance while Z is still judged against Tolerance. If both are NaN, the
            // judgement block below is skipped entirely.
            if (double.IsNaN(VerticalTolerance)) { VerticalTolerance = Tolerance; }
            foreach (var data in _dataList)
            {
                var rowNode = reportNode.CreateChildNode("Row");
                // Point IDs are written as given; duplicate IDs simply produce separate rows.
                rowNode.Add("ID", data.PointID);

                // Design Point
                var DesNode = rowNode.CreateChildNode("DesignPoint");
                var ctlPt = convertPoint3D(data.ControlPoint);
                DesNode.Add("X", ctlPt.X);
                DesNode.Add("Y", ctlPt.Y);
                DesNode.Add("Z", ctlPt.Z);

                // Measured Point
                var measuredNode = rowNode.CreateChildNode("MeasuredPoint");
                var msdPt = convertPoint3D(data.MeasuredPoint);
                measuredNode.Add("X", msdPt.X);
                measuredNode.Add("Y", msdPt.Y);
                // The measured Z is reduced by the offset here, so it matches the Z deviation
                // below.
                measuredNode.Add("Z", msdPt.Z - data.Offset);

                var msdNode = rowNode.CreateChildNode("NewMeasuredPoint");
                // The deviation is measured minus design, with the offset also taken from Z. For
                // example, design Z 10.000, measured Z 10.150 and offset 0.100 give DeltaZ 0.050.
                var nmp = convertPoint3D(new Point3D(data.DeltaX, data.DeltaY, data.DeltaZ));
                // Add returns the created node, and these results are kept so the judgement below
                // can attach a FontColor attribute to each value.
                var nmpByX = msdNode.Add("X", nmp.X);
                var nmpByY = msdNode.Add("Y", nmp.Y);
                var nmpByZ = msdNode.Add("Z", nmp.Z);


                // Judgement(閾値を超えた場合のみ色付け)
                if (!double.IsNaN(Tolerance))
                {
                    // The comparison is strict, so a deviation exactly equal to the tolerance is
                    // not coloured. With tolerance 0.05 and |ΔX| 0.05, the difference is 0, which
                    // is not greater than 0.
                    if (Math.Abs(nmp.X) - Tolerance > 0.0)
                    {
                        nmpByX.AddAttribute("FontColor", GetHex(_errorColor));
                    }

                    if (Math.Abs(nmp.Y) - Tolerance > 0.0)
                    {
                        nmpByY.AddAttribute("FontColor", GetHex(_errorColor));
                    }

                    // 垂直偏差用
                    if (Math.Abs(nmp.Z) - VerticalTolerance > 0.0)
                    {
                        nmpByZ.AddAttribute("FontColor", GetHex(_errorColor));
                    }
                }

                // offset
                if (!double.IsNaN(data.Offset) && data.Offset != 0.0)
                {
                    rowNode.Add("Offset", data.Offset);
                }
            }
            // 出力成功
            _successed = true;
        }

        /// <summary>
        /// フォント色設定
        /// </summary>
        private string GetHex(Color color)
        {
            // Convert.ToString(byte, 16) gives lowercase hex without padding, so each channel is
            // padded to two digits. Red (255, 0, 0) gives "ff" + "00" + "00" = "ff0000", with no
            // leading '#'.
            var r = Convert.ToString(color.R, 16);
            if (r.Length == 1) { r = "0" + r; }
            var g = Convert.ToString(color.G, 16);
            if (g.Length == 1) { g = "0" + g; }
            var b = Convert.ToString(color.B, 16);
            if (b.Length == 1) { b = "0" + b; }
            return r + g + b;
        }

        /// <summary>
        /// Adds a specified result point
        /// </summary>
        /// <param name="pointId">Point id of the point</param>
        /// <param name="controlPoint">Control point by the plan data</param>
        /// <param name="measuredPoint">Measured point by the input file</param>
        /// <param name="offset"></param>
        public void AddPoints(string pointId, Point3D controlPoint, Point3D measuredPoint, double offset)
        {
            // Each call appends one row; nothing is checked or merged, and points are stored in
            // their original axis order.
            _dataList.Add(new PointData(pointId, controlPoint, measuredPoint, offset));
        }

        public override PGObjectCollection GetProperties()
        {

            // For a customer report, a fresh report instance is created from the definition's GUID
            // and its properties are built around that instance. This path rebuilds them on every
            // call, while the fallback below builds once and then reuses the cached object.
            if (ReportDefinition.IsCustomerReport)
            {
                var newReport = ReportManager.CreateReport(m_ReportDefinition.ReportGuid, this.Project as Brimeto.Vce.Core.Components.Project);
                if (newReport != null)
                {
                    _reportProperties = new ReportProperties(newReport);
                }
            }

            if (_reportProperties == null)
            {
                _reportProperties = new ReportProperties(this);
            }

            return _reportProperties;
        }

        /// <summary>
        /// Immutable record of one point pair; the deviations are recomputed from the stored points
        /// each time they are read.
        /// </summary>
        private class PointData
        {
            private readonly string _pointID;
            private readonly Point3D _controlPoint;
            private readonly Point3D _measuredPoint;
            private readonly double _offset;


            public PointData(string id, Point3D controlPoint, Point3D measuredPoint, double offset)
            {
                _pointID = id;
                _controlPoint = controlPoint;
                _measuredPoint = measuredPoint;
                // A NaN offset is stored as 0, so DeltaZ and the Z output stay numeric even when
                // no offset is supplied.
                _offset = Double.IsNaN(offset) ? 0.0 : offset;
            }

            public string PointID { get { return _pointID; } }
            public Point3D ControlPoint { get { return _controlPoint; } }
            public Point3D MeasuredPoint { get { return _measuredPoint; } }
            public double Offset { get { return _offset; } }
            public double DeltaX { get { return MeasuredPoint.X - ControlPoint.X; } }
            public double DeltaY { get { return MeasuredPoint.Y - ControlPoint.Y; } }
            /// <summary>
            /// The offset is subtracted from the measured Z before the design Z, matching the
            /// adjusted measured Z written in the report.
            /// </summary>
            public double DeltaZ { get { return MeasuredPoint.Z - Offset - ControlPoint.Z; } }
        }

        /// <summary>
        /// Property set that removes the automatic display options, footer, floated-view, report
        /// selection and header entries from the base property list.
        /// </summary>
        private class ReportProperties : Brimeto.Vce.ReportEngine.ReportProperties
        {
            public ReportProperties(ReportBase report) : base(report)
            {
                Remove(m_PGOAutomaticDisplayOptions);
                Remove(m_PGOReportFooter);
                Remove(m_PGOShowViewFloated);
                Remove(m_PGOReportSelection);
                Remove(m_PGOReportHeader);
            }
        }

        public bool RunPostProcessing(string outputFilePath)
        {
            // When export is off, post-processing reports success without touching the file.
            if (!OutputToDorsatra)
                return true;

            // Otherwise the result is whatever the export returns, given the project, the output
            // path and the three export settings.
            return ExportReportToDorsatraExtension.ExportWordToDorsatra(Project, outputFilePath, DorsatraConvertToPdf, DorsatraDocumentTitle, DorsatraOpenPdf);
        }
    }
}
