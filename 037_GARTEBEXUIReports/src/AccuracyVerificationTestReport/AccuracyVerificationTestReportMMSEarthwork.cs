/*
 * Builds an accuracy verification test report that compares points measured two ways, labelled TS
 * and TLS, against a tolerance. Callers set the object name, the device names and the verification
 * distance through the public properties, then add one VerificationData per checked point with
 * AddVerificationData. The report counts as ready only once at least one point has been added.
 * WriteOptionalData writes the header values first. It then writes one child node per point,
 * holding both rounded coordinates, the horizontal and vertical differences and pass or fail
 * marks, and it writes the tolerance last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Construction;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Utils;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Project;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Types;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Workspace;
using Brimeto.Vce.ProjectSettings;
using Brimeto.Vce.Report;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Services;
using Brimeto.Vce.UI;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    [Brimeto.Vce.ReportEngine.ReportAttribute]
    [System.Runtime.InteropServices.Guid("D86A6417-CF51-4A87-A83A-A68FB9C0EE2C")]
    public class AccuracyVerificationTestReportMMSEarthwork : AccuracyVerificationTestReportBase
    {
        /// <summary>
        /// Points are kept in the order they are added, and that order sets their 1-based numbers
        /// in the written report. The list starts empty and is never null, so ReadyToWrite can call
        /// Any on it directly.
        /// </summary>
        private List<VerificationData> m_VerificationDatas = new List<VerificationData>();

        private string m_MainComponent = string.Empty;

        /// <summary>
        /// Both device names stay null until they are set, unlike m_MainComponent, which starts as
        /// an empty string.
        /// </summary>
        private string m_VerificationDeviceVertical;

        private string m_VerificationDeviceHorizontal;

        /// <summary>
        /// Defaults to 1.0. Setting it to NaN makes the report print an empty value instead of a
        /// number.
        /// </summary>
        private double m_DistanceToCoordinatePoint = 1.0;

        public AccuracyVerificationTestReportMMSEarthwork(Brimeto.Vce.Core.Components.Project project)
            : base(project)
        {
            m_Name = StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_Name;
            m_Description = StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_Description;
        }

        /// <summary>
        /// An empty point list means there is nothing to tabulate, so the report is not ready until
        /// AddVerificationData has been called at least once.
        /// </summary>
        protected override bool ReadyToWrite
        {
            get
            {
                return m_VerificationDatas.Any();
            }
        }

        protected override void CreatePictureInfomations()
        {
            // The list is replaced rather than appended to, so repeated calls always leave exactly
            // these four pictures, in this order.
            m_PictureInfomations = new List<PictureInfomation>();
            var item = new PictureInfomation(
                "ReportEngine.GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyEquipment.png",
                StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment);
            m_PictureInfomations.Add(item);

            item = new PictureInfomation(
                "ReportEngine.GARTEBEX.UI.Reports.AccuracyVerificationTestReport.VerificationEquipmentHorizontal.png",
                StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentHorizontal);
            m_PictureInfomations.Add(item);

            item = new PictureInfomation(
                "ReportEngine.GARTEBEX.UI.Reports.AccuracyVerificationTestReport.VerificationEquipmentVertical.png",
                StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentVertical);
            m_PictureInfomations.Add(item);

            item = new PictureInfomation(
                "ReportEngine.GARTEBEX.UI.Reports.AccuracyVerificationTestReport.SurveyRecord.png",
                StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_SurveyRecord);
            m_PictureInfomations.Add(item);
        }

        protected override void WriteOptionalData(Brimeto.Vce.Interfaces.Report.IReportNode reportNode)
        {
            // The header values are written in a fixed order: object name, measurement record,
            // horizontal device, vertical device, then distance. This happens before the per-point
            // child nodes are created.
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_ObjectName, MainComponent);
            AddMeasurementRecord(reportNode);
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceHorizontal, VerificationDeviceHorizontal);
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceVertical, VerificationDeviceVertical);

            // A NaN distance becomes an empty string rather than a formatted number.
            reportNode.Add(
                StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_VerificationDistanceIn3D,
                double.IsNaN(DistanceToCoordinatePoint) ? "" : TrimLastZero(m_UnitConverter.ToLinearValue(DistanceToCoordinatePoint, LinearType.Feet, 0)));

            // The tolerance is rounded once, before the loop, and reused for every point's pass
            // checks. The value written at the end of the method is the unrounded Tolerance.
            var tolearnce = m_UnitConverter.RoundDistance(Tolerance, LinearType.Feet, 0);

            var measurementNode = reportNode.CreateChildNode(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_MeasurementRecord);

            var index = 0;
            foreach (var item in m_VerificationDatas)
            {
                // Both points are rounded before they are subtracted, so the differences come from
                // the rounded coordinates rather than from the raw values.
                var p2 = m_UnitConverter.RoundCoordinate(item.PointByTS);

                var p1 = m_UnitConverter.RoundCoordinate(item.PointByTLS);

                // The rounded elevation may still be NaN; the vertical difference below checks for
                // that.
                var measuredElevation = m_UnitConverter.RoundElevation(item.MeasuredElevation);

                // The counter is incremented before use, so the first point is numbered 1.
                index++;

                var sub_node = measurementNode.CreateChildNode(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_MeasurementData);

                // The same counter is written twice: once through the localized index format and
                // once as the raw number.
                sub_node.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_PointIndex, string.Format(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_PointIndexFormat, index));
                sub_node.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_PointNumber, index);

                var coordinateValueTSNode = sub_node.CreateChildNode(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTS);
                AddCoordinateValueToNode(coordinateValueTSNode, p2);

                sub_node.Add(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_MeasuredElevation, m_UnitConverter.ToCoordinateValue(measuredElevation, CoordinateType.Elevation, 0));

                var coordinateValueTLSNode = sub_node.CreateChildNode(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTLS);
                AddCoordinateValueToNode(coordinateValueTLSNode, p1);

                double deltaX, deltaY, deltaZ;
                // When northing is the X axis, the X and Y differences are swapped. For example,
                // TLS (10.005, 20.010) and TS (10.000, 20.000) give deltaX 0.010 and deltaY 0.005.
                // Otherwise they would give 0.005 and 0.010.
                if (IsNorthingXAxis())
                {
                    deltaX = p1.Y - p2.Y;
                    deltaY = p1.X - p2.X;
                }
                else
                {
                    deltaX = p1.X - p2.X;
                    deltaY = p1.Y - p2.Y;
                }

                // The vertical difference is measured against the separately measured elevation
                // when there is one, and against the TS point's Z only when that elevation is NaN.
                // For example, TLS Z 5.004 against an elevation of 5.001 gives 0.003, whatever the
                // TS Z is.
                deltaZ = p1.Z - (double.IsNaN(measuredElevation) ? p2.Z : measuredElevation);

                AddValueAsMillMeter(sub_node, StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_DHorizontalX, deltaX);
                AddValueAsMillMeter(sub_node, StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_DHorizontalY, deltaY);
                AddValueAsMillMeter(sub_node, StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_DVertical, deltaZ);

                // The horizontal check passes only if both axis differences are within tolerance,
                // and a difference equal to the tolerance counts as a pass. For example, with a
                // tolerance of 0.050, differences of 0.030 and 0.051 fail.
                sub_node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemPassHorizontal, Math.Abs(deltaX) <= tolearnce && Math.Abs(deltaY) <= tolearnce ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass : StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail);
                sub_node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemPassVertical, Math.Abs(deltaZ) <= tolearnce ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass : StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail);
            }

            // This is written on the report node itself, after all the points, not inside the
            // measurement record.
            AddValueAsMillMeter(reportNode, StrongTypedStringTable.AccuracyVerificationTestReport_ItemTolerance, Tolerance);
        }

        public override string Key
        {
            get
            {
                return StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_Key;
            }
        }

        public override void InitializeSettings(Brimeto.Vce.Interfaces.Report.IReportDefinition definition)
        {
            // Nothing is added here; the definition is passed straight through to the base class.
            base.InitializeSettings(definition);
        }

        public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
        {
            // The properties object is created on the first call and the same instance is returned
            // on every later call.
            if (m_LocalProperties == null)
            {
                m_LocalProperties = new LocalProperties(this);
            }
            return m_LocalProperties;
        }

        /// <summary>
        /// Adds no behaviour of its own: the constructor and Save both defer to
        /// LocalPropertiesBase.
        /// </summary>
        class LocalProperties : LocalPropertiesBase
        {
            public LocalProperties(ReportBase report)
                :base(report)
            {
            }

            protected override bool Save()
            {
                return base.Save();
            }
        }

        public string MainComponent
        {
            get
            {
                return m_MainComponent;
            }
            set
            {
                m_MainComponent = value;
            }
        }

        public string VerificationDeviceVertical
        {
            get
            {
                return m_VerificationDeviceVertical;
            }
            set
            {
                m_VerificationDeviceVertical = value;
            }
        }

        public string VerificationDeviceHorizontal
        {
            get
            {
                return m_VerificationDeviceHorizontal;
            }
            set
            {
                m_VerificationDeviceHorizontal = value;
            }
        }

        /// <summary>
        /// Appends without checking for null or duplicates; each call adds one more row to the
        /// report.
        /// </summary>
        public void AddVerificationData(VerificationData data)
        {
            m_VerificationDatas.Add(data);
        }

        public double DistanceToCoordinatePoint
        {
            get
            {
                return m_DistanceToCoordinatePoint;
            }
            set
            {
                m_DistanceToCoordinatePoint = value;
            }
        }

        /// <summary>
        /// Holds one checked point: the TS position, an optional separately measured elevation (NaN
        /// when absent), and the TLS position. It also supplies fixed-decimal text forms of these
        /// values.
        /// </summary>
        public class VerificationData
        {
            private Point3D m_PointByTS;
            private double m_MeasuredElevation;
            private Point3D m_PointByTLS;

            /// <summary>
            /// This field is static, so it is shared by every instance and defaults to true.
            /// WriteOptionalData does not read it; it calls IsNorthingXAxis() instead.
            /// </summary>
            public static bool IsNorthingXAxis = true;

            public VerificationData(Point3D pointByTS, double measuredElevation, Point3D pointByTLS)
            {
                PointByTS = pointByTS;
                PointByTLS = pointByTLS;
                MeasuredElevation = measuredElevation;
            }

            public Point3D PointByTS
            {
                get { return m_PointByTS; }
                set { m_PointByTS = value; }
            }

            public double MeasuredElevation
            {
                get { return m_MeasuredElevation; }
                set { m_MeasuredElevation = value; }
            }

            public string MeasuredElevationText
            {
                get
                {
                    // The text is always derived from MeasuredElevation with four decimals in the
                    // current culture, and the empty setter discards any assigned value.
                    return string.Format(MeasuredElevation.ToString(@"0.0000"));
                }
                set
                {
                }
            }

            public Point3D PointByTLS
            {
                get { return m_PointByTLS; }
                set { m_PointByTLS = value; }
            }

            public string PointTS
            {
                get
                {
                    // When northing is the X axis, Y is shown before X, so the first number in the
                    // text is the northing. Values are formatted to three decimals in the current
                    // culture, and assignments are ignored.
                    if (IsNorthingXAxis)
                    {
                        return string.Format(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat2D,
                            PointByTS.Y.ToString(@"0.000"),
                            PointByTS.X.ToString(@"0.000"));
                    }
                    else
                    {
                        return string.Format(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat2D,
                            PointByTS.X.ToString(@"0.000"),
                            PointByTS.Y.ToString(@"0.000"));
                    }
                }
                set
                {
                }
            }

            public string PointTLS
            {
                get
                {
                    // The same axis-order swap as PointTS applies here, and Z is always placed
                    // third.
                    if (IsNorthingXAxis)
                    {
                        return string.Format(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat3D,
                            PointByTLS.Y.ToString(@"0.000"),
                            PointByTLS.X.ToString(@"0.000"),
                            PointByTLS.Z.ToString(@"0.000"));
                    }
                    else
                    {
                        return string.Format(StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat3D,
                            PointByTLS.X.ToString(@"0.000"),
                            PointByTLS.Y.ToString(@"0.000"),
                            PointByTLS.Z.ToString(@"0.000"));
                    }
                }
                set
                {
                }
            }
        }
    }
}
