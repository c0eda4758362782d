/*
 * Builds the pavement variant of the accuracy verification test report. It holds the user-entered
 * verification values as plain properties, decides whether there is enough input to write, lists
 * the illustration images, and writes computed results into a report node. WriteOptionalData
 * rounds each input through the shared unit converter before any arithmetic, so the vertical and
 * horizontal differences and their pass/fail verdicts come from rounded values. The horizontal
 * reference distance is the tape measurement when one is set, and otherwise the distance between
 * the two TS points; ReadyToWrite follows the same rule. Property editing goes through a nested
 * LocalPropertiesPavement object that GetProperties creates lazily.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    [Report()]
    [System.Runtime.InteropServices.Guid("FB552B75-EB2A-4010-816D-9DBC00CCF3A5")]
    public class AccuracyVerificationTestReportPavement : AccuracyVerificationTestReportBase
    {
        string _DeviceSerial = string.Empty;
        double _MeasureDistance;
        string _ClassificationName;
        string _TestMethodVertical;
        bool _VerificationByTape;
        string _VerificationMethod;
        double _MeasurementVertical;
        /// <summary>
        /// These points stay Undefined until set, and both ReadyToWrite and the distance fallback
        /// in WriteOptionalData branch on them.
        /// </summary>
        Brimeto.Vce.Geometry.Point3D _TSPoint1 = Brimeto.Vce.Geometry.Point3D.Undefined;
        Brimeto.Vce.Geometry.Point3D _TSPoint2 = Brimeto.Vce.Geometry.Point3D.Undefined;
        /// <summary>
        /// NaN means no tape measurement was entered. WriteOptionalData uses that value to pick the
        /// TS-point distance instead, so an absent value must stay NaN rather than 0.
        /// </summary>
        double _MeasuredDistance = double.NaN;
        double _TLSVertical;
        double _VerticalTolerance;
        /// <summary>
        /// Only the display name and description are set here; every measurement value keeps its
        /// field default until assigned.
        /// </summary>
        public AccuracyVerificationTestReportPavement(Project project) : base(project)
        {
            m_Name = StrongTypedStringTable.AccuracyVerificationTestReportPavement_Name;
            m_Description = StrongTypedStringTable.AccuracyVerificationTestReportPavement_Description;
        }

        protected override bool ReadyToWrite
        {
            get
            {
                // Without a first TS point the horizontal check can only use the tape distance, so
                // writing is allowed only when MeasuredDistance is a number. Once TSPoint1 is
                // defined, the report counts as ready whatever the other inputs are.
                if (TSPoint1.IsUndefined)
                {
                    return double.IsNaN(MeasuredDistance) == false;
                }
                else
                {
                    return true;
                }
            }
        }

        protected override void CreatePictureInfomations()
        {
            // The list is rebuilt from scratch on each call. The order of the Add calls is the
            // list order: equipment images first, then the pavement survey record with the
            // vertical checks, then the horizontal checks.
            m_PictureInfomations = new List<PictureInfomation>();
            // 精度確認機材
            PictureInfomation d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform05.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment);
            m_PictureInfomations.Add(d);

            // 確認機材（鉛直を確認する場合）
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform02.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentVertical);
            m_PictureInfomations.Add(d);

            // 確認機材（水平を確認する場合）
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform04.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentHorizontal);
            m_PictureInfomations.Add(d);

            #region 精度確認報告書（舗装用出来形計測）
            // 撮影記録簿
            d = new PictureInfomation("CameraRecordBookPm.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_SurveyRecord);
            m_PictureInfomations.Add(d);

            // 精度確認（鉛直）1
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform15.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheckVertical1);
            m_PictureInfomations.Add(d);

            // 精度確認（鉛直）2
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform12.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheckVertical2);
            m_PictureInfomations.Add(d);

            //TLS確認（鉛直）1
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform13.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmationVertical1);
            m_PictureInfomations.Add(d);

            //TLS確認（鉛直）2
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform14.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmationVertical2);
            m_PictureInfomations.Add(d);
            #endregion

            // 精度確認（水平）1
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform03.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheckHorizontal1);
            m_PictureInfomations.Add(d);

            // 精度確認（水平）2
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform10.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheckHorizontal2);
            m_PictureInfomations.Add(d);

            // TLS確認（水平）1
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform01.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmationHorizontal1);
            m_PictureInfomations.Add(d);

            // TLS確認（水平）2
            d = new PictureInfomation("AccuracyVerificationTestReportPavement.Inform11.jpg", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmationHorizontal2);
            m_PictureInfomations.Add(d);
        }

        protected override void WriteOptionalData(IReportNode reportNode)
        {
            // 機種名（計器番号）
            reportNode.Add("DeviceSerial", DeviceSerial);

            AddMeasurementRecord(reportNode);

            // 確認機材による２点の鉛直差
            double measurementVertical = m_UnitConverter.RoundDistance(MeasurementVertical, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);
            // 測定器により計測した鉛直差
            double tlsVertical = m_UnitConverter.RoundDistance(TLSVertical, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);

            // TSとTLSそれぞれの高さ偏差（TS：11.363m 、TLS：11.372m であれば、誤差：－9㎜）
            double TS_TLSError = m_UnitConverter.RoundDistance(tlsVertical - measurementVertical, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);

            // TLS（計測）野帳　※鉛直の確認を行うケースにおいて記述を行う
            double height = m_UnitConverter.RoundDistance(MeasureDistance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);

            // The tolerance is rounded the same way as the differences, so the comparison below
            // works on values rounded alike.
            double verticalTolerance = m_UnitConverter.RoundDistance(VerticalTolerance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);

            // The TLS points come from the base class. Their rounded coordinates feed both the
            // horizontal distance and the GeodeticCoordinate nodes written at the end.
            Brimeto.Vce.Geometry.Point3D point1 = m_UnitConverter.RoundCoordinate(TLSPoint1, 0);
            Brimeto.Vce.Geometry.Point3D point2 = m_UnitConverter.RoundCoordinate(TLSPoint2, 0);
            // The rounded TS points are used only to derive the reference distance when no tape
            // value exists.
            Brimeto.Vce.Geometry.Point3D TSPointA = m_UnitConverter.RoundCoordinate(TSPoint1, 0);//手前
            Brimeto.Vce.Geometry.Point3D TSPointB = m_UnitConverter.RoundCoordinate(TSPoint2, 0);//奥

            // 確認用の二点間距離（≒10m)　※巻き尺計測値がなければ2点の座標間距離より算定を行う
            double distance = 0;
            // A tape value takes precedence. Only when MeasuredDistance is NaN is the reference
            // taken as the length of the difference between the two rounded TS points.
            if (double.IsNaN(MeasuredDistance) == false)
            {
                distance = m_UnitConverter.RoundDistance(MeasuredDistance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);
            }
            else
            {
                distance = m_UnitConverter.RoundDistance((TSPointA - TSPointB).Length, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);
            }

            // 測定器により計測した二点間距離　※TLS上で測定した距離　（水平）
            double operatorHorizontalInspectionDistance = m_UnitConverter.RoundDistance((point1 - point2).Length, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);
            // TSとTLSの計測値の差
            double H_TS_TLSError = m_UnitConverter.RoundDistance(operatorHorizontalInspectionDistance - distance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);
            // The horizontal verdict is judged against the inherited Tolerance, not against
            // VerticalTolerance.
            double tolerance = m_UnitConverter.RoundDistance(Tolerance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0);

            // 指示方法
            reportNode.Add("TestMethod", TestMethodVertical);
            reportNode.Add("MeasurementVertical", m_UnitConverter.ToLinearValue(measurementVertical, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));
            reportNode.Add("TLSVertical", m_UnitConverter.ToLinearValue(tlsVertical, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));
            reportNode.Add("ClassificationName", ClassificationName);
            // This height value goes through TrimLastZero after formatting, unlike the other
            // linear values written here.
            reportNode.Add("MeasureDistance", TrimLastZero(m_UnitConverter.ToLinearValue(height, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0)));
            reportNode.Add("TLSError", m_UnitConverter.ToLinearValue(TS_TLSError, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));
            // The signed difference is written as TLSError and its magnitude as AbsoluteError, so
            // the report carries both.
            AddValueAsMillMeter(reportNode, "AbsoluteError", Math.Abs(TS_TLSError), 0);

            string checkStr = StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail;
            // A pass needs the absolute rounded difference to be within the rounded
            // VerticalTolerance, bound included. For example, MeasurementVertical 0.500 and
            // TLSVertical 0.512 give TS_TLSError 0.012, which passes against a tolerance of 0.020
            // and fails against 0.010.
            if (Math.Abs(TS_TLSError) <= verticalTolerance)
            {
                checkStr = StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass;
            }

            reportNode.Add("LineRecordCheck", checkStr);
            AddValueAsMillMeter(reportNode, "LineRecordAllowDistance", verticalTolerance, 0);

            reportNode.Add("VerificationMethod", VerificationMethod);
            // The equipment label depends only on the VerificationByTape flag, not on whether
            // MeasuredDistance was entered.
            reportNode.Add("VerificationEquipment", VerificationByTape == true ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemTape : StrongTypedStringTable.AccuracyVerificationTestReport_ItemTS);
            // A NaN distance is written as an empty string instead of a formatted number.
            reportNode.Add("LeftSideCheckDimension", double.IsNaN(distance) == true ? "" : m_UnitConverter.ToLinearValue(distance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));

            // 水平誤差
            AddValueAsMillMeter(reportNode, "HorizontalAbsoluteError", Math.Abs(H_TS_TLSError), 0);
            // HorizontalDiff is the TLS distance minus the reference distance. For example, a tape
            // distance of 10.000 and TLS points 10.006 apart give +0.006, and the absolute error
            // is 0.006.
            reportNode.Add("HorizontalDiff", m_UnitConverter.ToLinearValue(H_TS_TLSError, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));

            // 測地座標
            var node = reportNode.CreateChildNode("GeodeticCoordinate");
            // TLSPoint1 is written as HorizontalMonument and TLSPoint2 as VerticalPointMonument,
            // both under one GeodeticCoordinate node together with their rounded separation.
            var node1 = node.CreateChildNode("HorizontalMonument");
            AddCoordinateValueToNode(node1, point1);
            var node2 = node.CreateChildNode("VerticalPointMonument");
            AddCoordinateValueToNode(node2, point2);
            node.Add("Distance", m_UnitConverter.ToLinearValue(operatorHorizontalInspectionDistance, Brimeto.Vce.Interfaces.Units.LinearType.Generic, 0));
            // 照査
            reportNode.Add("Interpretation", Math.Abs(H_TS_TLSError) <= tolerance ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass : StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail);
            // The verdict above uses an inclusive bound, so a horizontal difference exactly equal
            // to the tolerance passes.
            AddValueAsMillMeter(reportNode, "Allowed", tolerance, 0);
        }

        public override string Key
        {
            // This fixed key identifies the pavement variant of the report.
            get { return "PAT"; }
        }

        public override void InitializeSettings(IReportDefinition definition)
        {
            // There are no pavement-specific settings; initialization is left entirely to the
            // base.
            base.InitializeSettings(definition);
        }

        public override PGObjectCollection GetProperties()
        {
            // The properties object is created once and cached in m_LocalProperties, so later
            // calls return the same instance. The as-cast yields null if the cached object is not
            // a PGObjectCollection.
            if(m_LocalProperties == null)
            {
                m_LocalProperties = new LocalPropertiesPavement(this);
            }
            return (m_LocalProperties as PGObjectCollection);
        }

        #region プロパティ
        /// <summary>
        /// 機器のシリアル番号
        /// </summary>
        public string DeviceSerial
        {
            get { return _DeviceSerial; }
            set { _DeviceSerial = value; }
        }
        /// <summary>
        /// 計測距離
        /// </summary>
        public double MeasureDistance
        {
            // This value is written as MeasureDistance after rounding and trimming; it is separate
            // from MeasuredDistance, which holds the tape value.
            get { return _MeasureDistance; }
            set { _MeasureDistance = value; }
        }
        /// <summary>
        /// 工種名称
        /// </summary>
        public string ClassificationName
        {
            get { return _ClassificationName; }
            set { _ClassificationName = value; }
        }
        /// <summary>
        /// 出来形管理の管理方法に関する指示
        /// </summary>
        public string TestMethodVertical
        {
            get { return _TestMethodVertical; }
            set { _TestMethodVertical = value; }
        }
        /// <summary>
        /// 確認機材に巻き尺を使用するかどうか
        /// </summary>
        public bool VerificationByTape
        {
            // This flag changes only the equipment label in the report, not which distance is used
            // for the horizontal check.
            get { return _VerificationByTape; }
            set { _VerificationByTape = value; }
        }
        /// <summary>
        /// 精度確認の方法
        /// </summary>
        public string VerificationMethod
        {
            get { return _VerificationMethod; }
            set { _VerificationMethod = value; }
        }
        /// <summary>
        /// 確認機材による２点の鉛直差
        /// </summary>
        public double MeasurementVertical
        {
            get { return _MeasurementVertical; }
            set { _MeasurementVertical = value; }
        }
        /// <summary>
        /// 測定器により計測した鉛直差
        /// </summary>
        public double TLSVertical
        {
            get { return _TLSVertical; }
            set { _TLSVertical = value; }
        }
        /// <summary>
        /// 合否判定を行う誤差
        /// </summary>
        public double VerticalTolerance
        {
            // This tolerance is compared, bound included, against the absolute vertical difference
            // after both have been rounded.
            get { return _VerticalTolerance; }
            set { _VerticalTolerance = value; }
        }

        /// <summary>
        /// 確認用地上基準点（1）
        /// </summary>
        public Brimeto.Vce.Geometry.Point3D TSPoint1
        {
            get { return _TSPoint1; }
            set { _TSPoint1 = value; }
        }
        /// <summary>
        /// 確認用地上基準点（２）
        /// </summary>
        public Brimeto.Vce.Geometry.Point3D TSPoint2
        {
            get { return _TSPoint2; }
            set { _TSPoint2 = value; }
        }
        /// <summary>
        /// 精度確認計測で使用した巻き尺計測値
        /// </summary>
        public double MeasuredDistance
        {
            // Leave this as NaN to make WriteOptionalData derive the reference distance from
            // TSPoint1 and TSPoint2, which ReadyToWrite then requires TSPoint1 for.
            get { return _MeasuredDistance; }
            set { _MeasuredDistance = value; }
        }
        #endregion

        //ローカルプロパティ
        private class LocalPropertiesPavement : LocalPropertiesBase
        {
            public LocalPropertiesPavement(ReportBase obj) : base(obj) { }

            /// <summary>
            /// Save adds no behaviour of its own and returns the base result unchanged.
            /// </summary>
            protected override bool Save()
            {
                return base.Save();
            }
        }
    }
}
