using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    [Report]
    [Guid("E9B510CF-EAD8-432D-AEB4-46016D488523")]
    public class AccuracyVerificationTestReportMMSPavement : AccuracyVerificationTestReportBase
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of main component.
        /// </summary>
        /// <value>
        /// The name of main component.
        /// </value>
        public string MainComponent { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the name of level.
        /// </summary>
        /// <value>
        /// The name of level.
        /// </value>
        public string NameOfLevel { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the name of ts.
        /// </summary>
        /// <value>
        /// The name of ts.
        /// </value>
        public string NameOfTS { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the number of TLS points.
        /// </summary>
        /// <value>
        /// The number of TLS points.
        /// </value>
        public int NumberOfTLSPoints { get; set; }

        /// <summary>
        /// Gets or sets the number of min required points.
        /// </summary>
        /// <value>
        /// The number of min required points.
        /// </value>
        public int NumberOfMinRequiredPoints { get; set; } = 30;

        /// <summary>
        /// Gets or sets the measurement vertical.
        /// </summary>
        /// <value>
        /// The measurement vertical.
        /// </value>
        public double MeasurementVertical { get; set; }

        /// <summary>
        /// Gets or sets the average vertical difference.
        /// </summary>
        /// <value>
        /// The average vertical difference.
        /// </value>
        public double AverageVerticalDifference { get; set; }

        /// <summary>
        /// Gets or sets the maximum vertical difference.
        /// </summary>
        /// <value>
        /// The maximum vertical difference.
        /// </value>
        public double MaxVerticalDifference { get; set; }

        /// <summary>
        /// Gets or sets the minimum vertical difference.
        /// </summary>
        /// <value>
        /// The minimum vertical difference.
        /// </value>
        public double MinVerticalDifference { get; set; }

        /// <summary>
        /// Gets or sets the vertical standard deviation.
        /// </summary>
        /// <value>
        /// The vertical standard deviation.
        /// </value>
        public double VerticalStandardDeviation { get; set; }

        /// <summary>
        /// Gets or sets the distance to coordinate point.
        /// </summary>
        /// <value>
        /// The distance to coordinate point.
        /// </value>
        public double DistanceToCoordinatePoint { get; set; } = 1.0;

        /// <summary>
        /// Gets or sets the vertical tolerance.
        /// </summary>
        /// <value>
        /// The vertical tolerance.
        /// </value>
        public double VerticalTolerance { get; set; }

        /// <summary>
        /// Gets or sets the ts point.
        /// </summary>
        /// <value>
        /// The ts point.
        /// </value>
        public Point3D TSPoint { get; set; } = Point3D.Undefined;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AccuracyVerificationTestReportMMSPavement"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        public AccuracyVerificationTestReportMMSPavement(Brimeto.Vce.Core.Components.Project project)
          : base(project)
        {
            m_Name = StrongTypedStringTable.AccuracyVerificationTestReportMMSPavement_Name;
            m_Description = StrongTypedStringTable.AccuracyVerificationTestReportMMSPavement_Description;
        }

        /// <summary>
        /// Gets a value indicating whether [ready to write].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ready to write]; otherwise, <c>false</c>.
        /// </value>
        protected override bool ReadyToWrite
        {
            get { return !double.IsNaN(AverageVerticalDifference); }
        }

        /// <summary>
        /// Creates the picture infomations.
        /// </summary>
        protected override void CreatePictureInfomations()
        {
            this.m_PictureInfomations = new List<PictureInfomation>();

            PictureInfomation pictureInfo = new PictureInfomation("base_ReportPage_Verifying_Equipment_Horizontal.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment);
            this.m_PictureInfomations.Add(pictureInfo);

            pictureInfo = new PictureInfomation("base_ReportPage_Verifying_Equipment_Horizontal.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentHorizontal);
            this.m_PictureInfomations.Add(pictureInfo);

            pictureInfo = new PictureInfomation("base_ReportPage_Verifying_Equipment_Horizontal.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentVertical);
            this.m_PictureInfomations.Add(pictureInfo);

            pictureInfo = new PictureInfomation("base_ReportPage_Verifying_Equipment_Horizontal.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_MeasurementRecord1);
            this.m_PictureInfomations.Add(pictureInfo);

            pictureInfo = new PictureInfomation("base_ReportPage_Verifying_Equipment_Horizontal.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_MeasurementRecord2);
            this.m_PictureInfomations.Add(pictureInfo);
        }

        /// <summary>
        /// Writes the optional data.
        /// </summary>
        /// <param name="reportNode">The report node.</param>
        protected override void WriteOptionalData(IReportNode reportNode)
        {
            reportNode.Add("Main_Component_Name", MainComponent);
            reportNode.Add("TiltLayer_Name", NameOfLevel);
            reportNode.Add("Total_Station_Name", NameOfTS);
            reportNode.Add("Coordinate_Point_Offset", double.IsNaN(DistanceToCoordinatePoint) ? string.Empty : TrimLastZero(m_UnitConverter.ToLinearValue(DistanceToCoordinatePoint, LinearType.Meter, 0)));
            
            AddMeasurementRecord(reportNode);
            
            double MeasurementVertical_AsMilliMeter = m_UnitConverter.RoundDistance(MeasurementVertical, LinearType.Meter, 0);
            double AverageVerticalDifference_AsMilliMeter = m_UnitConverter.RoundDistance(AverageVerticalDifference, LinearType.Meter, 1);
            double MinVerticalDifference_AsMilliMeter = m_UnitConverter.RoundDistance(MinVerticalDifference, LinearType.Meter, 0);
            double MaxVerticalDifference_AsMilliMeter = m_UnitConverter.RoundDistance(MaxVerticalDifference, LinearType.Meter, 0);
            double VerticalStandardDeviation_AsMilliMeter = m_UnitConverter.RoundDistance(VerticalStandardDeviation, LinearType.Meter, 4);
            double VerticalTolerance_AsMilliMeter = m_UnitConverter.RoundDistance(VerticalTolerance, LinearType.Meter, 0);
            Point3D specifiedPoint = m_UnitConverter.RoundCoordinate(TLSPoint1, 0);
            Point3D measuredPoint = m_UnitConverter.RoundCoordinate(TSPoint, 0);
            
            reportNode.Add("NumberOfTLSPoints", NumberOfTLSPoints);
            reportNode.Add("NumberOfMinRequiredPoints", NumberOfMinRequiredPoints);

            string value;
            if (NumberOfTLSPoints >= NumberOfMinRequiredPoints)
            {
                value = StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass;
            }
            else
            {
                value = StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail;
            }

            reportNode.Add("NumberOfPointsPass", value);
            reportNode.Add("ReferenceVertical", m_UnitConverter.ToLinearValue(MeasurementVertical_AsMilliMeter, LinearType.Meter, 0));
            reportNode.Add("MeasurementVertical", m_UnitConverter.ToLinearValue(MeasurementVertical_AsMilliMeter + AverageVerticalDifference_AsMilliMeter, LinearType.Meter, 0));
            reportNode.Add("AverageVerticalDifference", m_UnitConverter.ToLinearValue(AverageVerticalDifference_AsMilliMeter, LinearType.Meter, 1));
            AddValueAsMillMeter(reportNode, "AverageVerticalDifference(mm)", AverageVerticalDifference_AsMilliMeter, 1);
            reportNode.Add("MaxVerticalDifference", m_UnitConverter.ToLinearValue(MaxVerticalDifference_AsMilliMeter, LinearType.Meter, 0));
            AddValueAsMillMeter(reportNode, "MaxVerticalDifference(mm)", MaxVerticalDifference_AsMilliMeter, 0);
            reportNode.Add("MinVerticalDifference", m_UnitConverter.ToLinearValue(MinVerticalDifference_AsMilliMeter, LinearType.Meter, 0));
            AddValueAsMillMeter(reportNode, "MinVerticalDifference(mm)", MinVerticalDifference_AsMilliMeter, 0);
            reportNode.Add("VerticalStandardDeviation", m_UnitConverter.ToLinearValue(VerticalStandardDeviation_AsMilliMeter, LinearType.Meter, 4));
            AddValueAsMillMeter(reportNode, "VerticalStandardDeviation(mm)", VerticalStandardDeviation_AsMilliMeter, 4);

            if (Math.Abs(AverageVerticalDifference_AsMilliMeter) <= VerticalTolerance_AsMilliMeter)
            {
                value = StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass;
            }
            else
            {
                value = StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail;
            }

            reportNode.Add("AverageVerticalDifferencePass", value);
            AddValueAsMillMeter(reportNode, "VerificationTestTolerance(mm)", VerticalTolerance_AsMilliMeter, 0);
            IReportNode child1 = reportNode.CreateChildNode("TotalStationCoordinates");
            IReportNode child2 = child1.CreateChildNode("Measurement");
            AddCoordinateValueToNode(child2, measuredPoint);
            IReportNode child3 = child1.CreateChildNode("Specified");
            AddCoordinateValueToNode(child3, specifiedPoint);

            double val1;
            double val2;
            if (IsNorthingXAxis())
            {
                val1 = measuredPoint.Y - specifiedPoint.Y;
                val2 = measuredPoint.X - specifiedPoint.X;
            }
            else
            {
                val1 = measuredPoint.X - specifiedPoint.X;
                val2 = measuredPoint.Y - specifiedPoint.Y;
            }

            double distanceInMeter = m_UnitConverter.RoundDistance(Math.Sqrt(val1 * val1 + val2 * val2), LinearType.Meter, 4);
            double toleranceInMeter = m_UnitConverter.RoundDistance(Tolerance, LinearType.Meter, 0);
            child1.Add("CoordinateDifference(Northing)", m_UnitConverter.ToLinearValue(val1, LinearType.Meter, 0));
            AddValueAsMillMeter(child1, "CoordinateDifference(Northing, mm)", val1, 0);
            child1.Add("CoordinateDifference(Easting)", m_UnitConverter.ToLinearValue(val2, LinearType.Meter, 0));
            AddValueAsMillMeter(child1, "HorizontalCoordinateDifferenceMillimeters(Easting, mm)", val2, 0);
            child1.Add("HorizontalCoordinatePositionDifferenceMM", m_UnitConverter.ToLinearValue(distanceInMeter, LinearType.Meter, 4));
            AddValueAsMillMeter(child1, "HorizontalCoordinatePositionDifferenceMM(3D, mm)", distanceInMeter, 4);
            AddValueAsMillMeter(child1, "Coordinate_Point_Offset(2D, mm)", toleranceInMeter, 0);
            value = distanceInMeter <= toleranceInMeter ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass : StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail;
            child1.Add("VerificationTestResult(Pass/Fail)", value);
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public override string Key => "Accuracy_Verification_Test_Report";

        /// <summary>
        /// Initializes the settings.
        /// </summary>
        /// <param name="definition">The definition.</param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <returns>PGObjectCollection.</returns>
        public override PGObjectCollection GetProperties()
        {
            if (this.m_LocalProperties == null)
                this.m_LocalProperties = new AccuracyVerificationTestReportMMSPavement.LocalProperties(this);
            return this.m_LocalProperties;
        }

        private class LocalProperties : AccuracyVerificationTestReportBase.LocalPropertiesBase
        {
            public LocalProperties(ReportBase report)
              : base(report)
            {
            }

            protected override bool Save()
            {
                return base.Save();
            }
        }
    }
}
