/*
 * Holds the values of an accuracy verification test result and writes them, with seven captioned
 * pictures, into a report node. The four properties (device serial, verification device name,
 * distance to the coordinate point and maximum elevation difference) each back a private field,
 * which WriteOptionalData reads when it fills the node. ReadyToWrite decides from the maximum
 * elevation difference alone whether writing may go ahead. GetProperties creates its property
 * collection on first use and keeps it in m_LocalProperties for later calls.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using System.Runtime.InteropServices;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    [Guid("CD25A84B-8943-4016-A7B7-0C35A1DD4F09")]
    [Report]
    public class AccuracyVerificationTestReportResult : AccuracyVerificationTestReportBase
    {
        /// <summary>
        /// Has no initializer, so it stays null until set, unlike m_DeviceSerial, which starts
        /// empty; WriteOptionalData adds whichever value it holds.
        /// </summary>
        private string m_VerificationDevice;
        private string m_DeviceSerial = string.Empty;
        /// <summary>
        /// Both numeric fields start at 0 rather than NaN, so a new instance already passes
        /// ReadyToWrite.
        /// </summary>
        private double m_DistanceToCoordinatePoint = 0;
        private double m_MaxElevationDifference = 0;
        // The default tolerance of the test work in millimetres, the value its caller (084's earthwork result panel) gives the
        // same item.
        public const double ToleranceTestWork = 25.0;

        //コンストラクタ
        public AccuracyVerificationTestReportResult(Project project) : base(project)
        {
            m_Name = StrongTypedStringTable.AccuracyVerificationTestReportResult_Name;
            m_Description = StrongTypedStringTable.AccuracyVerificationTestReportResult_Description;
        }

        //書き出し可能かどうかを判定する処理
        protected override bool ReadyToWrite{
            get{
                // Only NaN blocks writing; zero, negative or infinite values all return true. For
                // example, setting MaxElevationDifference to double.NaN makes this return false.
                if(!Double.IsNaN(MaxElevationDifference))
                    return true;

                return false;
            }
        }

        //写真の書き出し設定を構築する処理
        protected override void CreatePictureInfomations(){
            PictureInfomation info;
            // Builds a new list on each call, replacing any earlier one, and adds the seven
            // entries in the order shown.
            m_PictureInfomations = new List<PictureInfomation>();
            info = new PictureInfomation("SurveyRecord.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_SurveyRecord);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("VerificationEquipment.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipment);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("GetResultData1.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_GetResultData1);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("CheckByTS1.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_CheckByTS1);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("CheckByTS2.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_CheckByTS2);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("AccuracyEquipment.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment);
            m_PictureInfomations.Add(info);
            info = new PictureInfomation("GetResultData2.png", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_GetResultData2);
            m_PictureInfomations.Add(info);
        }

        //可変長データを書き出す処理
        protected override void WriteOptionalData(IReportNode reportNode){
            // Keys are added in this order: DeviceSerial, Tolerance, DistanceToCoordinatePoint,
            // the entries from AddMeasurementRecord, VerificationDevice, MaxElevationDifference.
            reportNode.Add("DeviceSerial", DeviceSerial);
            // Tolerance comes from the base class; both it and the maximum difference go through
            // RoundDistance with meters as the linear type before AddValueAsMillMeter adds them.
            double myMaxElevationDifference = m_UnitConverter.RoundDistance(MaxElevationDifference, Brimeto.Vce.Interfaces.Units.LinearType.Meters);
            double myTolerance = m_UnitConverter.RoundDistance(Tolerance, Brimeto.Vce.Interfaces.Units.LinearType.Meters);
            AddValueAsMillMeter(reportNode, "Tolerance", myTolerance);
            // The distance takes a different path from the two values above: ToLinearValue
            // converts it, TrimLastZero formats the result, and RoundDistance is not applied.
            reportNode.Add("DistanceToCoordinatePoint", TrimLastZero(m_UnitConverter.ToLinearValue(DistanceToCoordinatePoint, Brimeto.Vce.Interfaces.Units.LinearType.Meters)));
            AddMeasurementRecord(reportNode);
            reportNode.Add("VerificationDevice", VerificationDevice);
            AddValueAsMillMeter(reportNode, "MaxElevationDifference", myMaxElevationDifference);
        }

        //レポートエンジンで利用されるキー
        public override string Key
        {
            // Returns the same fixed string whatever the instance holds, and it lacks the Result
            // suffix of the class name.
            get { return "AccuracyVerificationTestReport"; }
        }
        //照合試験レポート生成ダイアログの初期化処理
        public override void InitializeSettings(IReportDefinition definition){
            // Only forwards to the base; nothing specific to this report is set up here.
            base.InitializeSettings(definition);
        }
        //プロパティダイアログの項目取得処理
        public override PGObjectCollection GetProperties(){
            // Created once and cached, so repeated calls return the same collection bound to this
            // report.
            if(m_LocalProperties == null){
                m_LocalProperties = new LocalProperties(this);
            }
            return m_LocalProperties;
        }

        //式検査器の測定機器種別
        public string DeviceSerial{
            get{
                return m_DeviceSerial;
            }
            set{
                m_DeviceSerial = value;
            }
        }
        //使用した照合試験装置の名称
        public string VerificationDevice{
            get{
                return m_VerificationDevice;
            }
            set{
                m_VerificationDevice = value;
            }
        }
        //標定点反射点間距離
        public double DistanceToCoordinatePoint{
            get{
                return m_DistanceToCoordinatePoint;
            }
            set{
                m_DistanceToCoordinatePoint = value;
            }
        }
        //施工座標から求めた標定点反射点間距離との高さの差分の最大値
        public double MaxElevationDifference{
            get{
                return m_MaxElevationDifference;
            }
            set{
                m_MaxElevationDifference = value;
            }
        }

        //プロパティ情報を管理するプライベートクラス
        private class LocalProperties : LocalPropertiesBase
        {
            //コンストラクタ
            public LocalProperties(ReportBase report) : base(report) {}

            //プロパティ変更が適用されたタイミングの処理
            protected override bool Save()
            {
                // Adds nothing to the base save and returns its result unchanged.
                return base.Save();
            }
        }
    }
}
