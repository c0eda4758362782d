/*
 * Defines the earthwork variant of the accuracy verification test report. It holds the
 * verification inputs: method, device, device serial, two reference points A and B, and an
 * optional directly measured distance. It registers seven photo slots and writes the test result
 * into a report node. That result compares the distance between the two TLS points with the
 * reference A–B distance, after rounding both through the unit converter, and judges the absolute
 * difference against Tolerance as pass or fail. ReadyToWrite holds writing back until either both
 * reference points or the measured distance are set, and the property grid uses a lazily created
 * LocalProperties object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    /// <summary>
    /// 作業精度検証試験報告書(捨土量管理編)種別クラス
    /// </summary>
    [Report()]
    [Guid("F12C7F4F-3735-472C-94DF-074A8D9969A4")]
    public class AccuracyVerificationTestReportEarthWork : AccuracyVerificationTestReportBase
    {
        #region PrivateField

        /// <summary>
        /// 検証方法：トータルステーションまたはGNSSレシーバーアンテナ
        /// </summary>
        private bool m_VerificationByTape = false;

        /// <summary>
        /// 検証方法(簡易検証、1方向基準点化、2方向基準点化等)
        /// </summary>
        private string m_VerificationMethod;

        /// <summary>
        /// 使用デバイス
        /// </summary>
        private string m_VerificationDevice;

        /// <summary>
        /// デバイスシリアル番号
        /// </summary>
        private string m_DeviceSerial = string.Empty;

        /// <summary>
        /// トータルステーション測定点Ａ又はＧＮＳＳレシーバーアンテナ測定点Ａ
        /// </summary>
        private Point3D m_TSPoint1 = Point3D.Undefined;

        /// <summary>
        /// トータルステーション測定点Ｂ又はＧＮＳＳレシーバーアンテナ測定点Ｂ
        /// </summary>
        private Point3D m_TSPoint2 = Point3D.Undefined;

        /// <summary>
        /// 巻尺又は光波測距儀による測定距離
        /// </summary>
        private double m_MeasuredDistance = double.NaN;

        #endregion

        #region プロパティ

        /// <summary>
        /// Gets NineCharacterKey
        /// </summary>
        public override string Key
        {
            get
            {
                // The key comes from a fixed string-table entry, so every instance of this report
                // type returns the same value.
                return StrongTypedStringTable.AccuracyVerificationTestReportEarthWork_NineCharacterKey;
            }
        }

        /// <summary>
        /// デバイスシリアル番号
        /// </summary>
        public string DeviceSerial
        {
            // It starts as an empty string rather than null, and WriteOptionalData writes it under
            // the base-point-number item.
            get { return m_DeviceSerial; }
            set { m_DeviceSerial = value; }
        }

        /// <summary>
        /// 検証方法：トータルステーションまたはGNSSレシーバーアンテナ
        /// </summary>
        public bool VerificationByTape
        {
            // It defaults to false, which picks the total station texts. WriteOptionalData uses
            // this one flag to choose the text for two items, the device summary and the method
            // type, so those two items always agree.
            get { return m_VerificationByTape; }
            set { m_VerificationByTape = value; }
        }

        /// <summary>
        /// 検証方法(簡易検証、1方向基準点化、2方向基準点化等)
        /// </summary>
        public string VerificationMethod
        {
            // It has no initial value, so it stays null until set and is passed to the report node
            // unchanged.
            get { return m_VerificationMethod; }
            set { m_VerificationMethod = value; }
        }

        /// <summary>
        /// 使用デバイス
        /// </summary>
        public string VerificationDevice
        {
            // Like VerificationMethod, it is null until set and is written as-is under the
            // device-version item.
            get { return m_VerificationDevice; }
            set { m_VerificationDevice = value; }
        }

        /// <summary>
        /// トータルステーション測定点Ａ又はＧＮＳＳレシーバーアンテナ測定点Ａ
        /// </summary>
        public Point3D TSPoint1
        {
            // It starts as Point3D.Undefined. ReadyToWrite accepts an undefined point only when
            // MeasuredDistance holds a number.
            get { return m_TSPoint1; }
            set { m_TSPoint1 = value; }
        }

        /// <summary>
        /// トータルステーション測定点Ｂ又はＧＮＳＳレシーバーアンテナ測定点Ｂ
        /// </summary>
        public Point3D TSPoint2
        {
            // Point B pairs with TSPoint1, and both must be defined for the A–B distance path in
            // ReadyToWrite.
            get { return m_TSPoint2; }
            set { m_TSPoint2 = value; }
        }

        /// <summary>
        /// 巻尺又は光波測距儀による測定距離
        /// </summary>
        public double MeasuredDistance
        {
            // NaN means no direct measurement was taken. Once it holds a number, WriteOptionalData
            // uses it as the reference distance instead of the distance computed between TSPoint1
            // and TSPoint2.
            get { return m_MeasuredDistance; }
            set { m_MeasuredDistance = value; }
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the <see cref="AccuracyVerificationTestReportEarthWork"/> class.
        /// </summary>
        /// <param name="project"> Project owns the report definition.</param>
        public AccuracyVerificationTestReportEarthWork(Project project)
            : base(project)
        {
            // The display name and description are taken from the string table after the base
            // constructor has run with the project.
            m_Name = StrongTypedStringTable.AccuracyVerificationTestReportEarthWork_Name;
            m_Description = StrongTypedStringTable.AccuracyVerificationTestReportEarthWork_Description;
        }

        /// <summary>
        /// Gets a value indicating whether ReadyToWrite.
        /// </summary>
        protected override bool ReadyToWrite
        {
            get
            {
                // Writing is allowed when both reference points are defined or a measured distance
                // exists. For example, if TSPoint1 is set, TSPoint2 is Undefined and
                // MeasuredDistance is NaN, the result is false; setting MeasuredDistance to 12.5
                // then makes it true.
                return (!TSPoint1.IsUndefined && !TSPoint2.IsUndefined) || !double.IsNaN(MeasuredDistance);
            }
        }

        /// <summary>
        /// 写真情報作成
        /// </summary>
        protected override void CreatePictureInfomations()
        {
            PictureInfomation winfo;

            // A new list is built on each call, so calling this again replaces the photo slots
            // instead of appending duplicates. The seven entries keep the order in which they are
            // added here.
            m_PictureInfomations = new List<PictureInfomation>();

            //【調査記録】
            winfo = new PictureInfomation(@"32026", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_SurveyRecord); // "調査記録"
            m_PictureInfomations.Add(winfo);
            //【精度確認に用いた機器又はソフトウェアの写真】
            winfo = new PictureInfomation(@"38076", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment); // "精度確認に用いた機器又はソフトウェアの写真"
            m_PictureInfomations.Add(winfo);
            //【精度確認試験状況】
            winfo = new PictureInfomation(@"1334548477", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheck2);
            // This caption and the TLS one that follows are the second set of their headings. The
            // same headings appear again below with the first-set captions, and each entry has its
            // own identifier string.
            m_PictureInfomations.Add(winfo);
            //【ＴＬＳ計測状況確認】
            winfo = new PictureInfomation(@"1334556889", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmation2);
            m_PictureInfomations.Add(winfo);
            //【検証に用いた機器又はソフトウェアの写真】
            winfo = new PictureInfomation(@"58978", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipment); // "検証に用いた機器又はソフトウェアの写真"
            m_PictureInfomations.Add(winfo);
            //【精度確認試験状況】
            winfo = new PictureInfomation(@"58911", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyCheck1); // "精度確認試験状況"
            m_PictureInfomations.Add(winfo);
            //【ＴＬＳ計測状況確認】
            winfo = new PictureInfomation(@"58540", StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_TLSConfirmation1); // "ＴＬＳ計測状況確認"
            m_PictureInfomations.Add(winfo);
        }

        /// <summary>
        /// 試験結果を記載
        /// </summary>
        /// <param name="reportNode">reportNode</param>
        protected override void WriteOptionalData(IReportNode reportNode)
        {
            // The descriptive items are written first, then the measurement record, and then the
            // computed distances and the judgement.
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemBaseNo, DeviceSerial); // "基準点番号"
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemDeviceDesc, VerificationByTape ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemTapeDesc : StrongTypedStringTable.AccuracyVerificationTestReport_ItemTSDesc); // "検証に用いた機器又はソフトウェア(概略)"
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemDeviceVersion, VerificationDevice); // "検証に用いた機器又はソフトウェア(バージョン)"
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemMethod, VerificationMethod); // "検証の方法"
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemDevice, VerificationByTape ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemTape : StrongTypedStringTable.AccuracyVerificationTestReport_ItemTS); // "検証方法の種類(トータルステーションによる方法又はこれと同等以上の精度の方法(例えば、巻尺による方法等))"
            //【精度確認記録】
            AddMeasurementRecord(reportNode);
            //【トータルステーション又はＧＮＳＳレシーバーアンテナ測定点Ａ】
            Point3D pointA = m_UnitConverter.RoundCoordinate(TSPoint1, 0);
            //【トータルステーション又はＧＮＳＳレシーバーアンテナ測定点Ｂ】
            Point3D pointB = m_UnitConverter.RoundCoordinate(TSPoint2, 0);
            //【ＴＬＳ測定点Ａ】
            Point3D TLS_Point1 = m_UnitConverter.RoundCoordinate(TLSPoint1, 0);
            //【ＴＬＳ測定点Ｂ】
            Point3D TLS_Point2 = m_UnitConverter.RoundCoordinate(TLSPoint2, 0);
            //【トータルステーション又はＧＮＳＳレシーバーアンテナ測定点ＡＢ距離(水平)】
            double tsABDis = double.IsNaN(MeasuredDistance)
                ? m_UnitConverter.RoundDistance((pointA - pointB).Length, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0)
                : m_UnitConverter.RoundDistance(MeasuredDistance, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0);
            //【ＴＬＳデータ作成座標距離】
            double tlsXYDis = m_UnitConverter.RoundDistance((TLS_Point1 - TLS_Point2).Length, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0);
            //【較差】
            double diff = m_UnitConverter.RoundDistance(tlsXYDis - tsABDis, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0);
            //【較差上限値】
            double upperLimit = m_UnitConverter.RoundDistance(Tolerance, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0);
            // The reference distance uses MeasuredDistance when it is not NaN. Otherwise it is the
            // length of the difference between the rounded points A and B. The TLS distance is
            // computed the same way from the rounded TLS points. The difference is the TLS
            // distance minus the reference distance, rounded again. For example, with a TLS
            // distance of 10.012 and a reference of 10.000, the difference is +0.012.
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemTS, m_UnitConverter.ToLinearValue(tsABDis, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0)); // "トータルステーション又はＧＮＳＳレシーバーアンテナ測定点ＡＢ距離(水平)"
            // The TLS results go under a child node named TLSMeasurement, which holds a TLSPointA
            // node and a TLSPointB node with their coordinates, plus a TLSDistance value.
            IReportNode tlsNode = reportNode.CreateChildNode("TLSMeasurement");
            IReportNode tlsPointANode = tlsNode.CreateChildNode("TLSPointA");
            AddCoordinateValueToNode(tlsPointANode, TLS_Point1);
            IReportNode tlsPointBNode = tlsNode.CreateChildNode("TLSPointB");
            AddCoordinateValueToNode(tlsPointBNode, TLS_Point2);
            tlsNode.Add("TLSDistance", m_UnitConverter.ToLinearValue(tlsXYDis, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0));
            // The signed difference is written here, while the next line writes its absolute value
            // in millimetres, so one negative result appears both as negative and as positive.
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemDiff_MM, m_UnitConverter.ToLinearValue(diff, Brimeto.Vce.Interfaces.Units.LinearType.Horizontal, 0)); // "較差（ｍｍ）"
            AddValueAsMillMeter(reportNode, StrongTypedStringTable.AccuracyVerificationTestReport_ItemDiff, Math.Abs(diff), 0);
            // The test passes when the absolute difference is less than or equal to the rounded
            // limit, so equality counts as a pass. For example, with a limit of 0.015, a
            // difference of -0.012 passes and a difference of -0.020 fails.
            reportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_ItemDiffResult, Math.Abs(diff) <= upperLimit ? StrongTypedStringTable.AccuracyVerificationTestReport_ItemPass : StrongTypedStringTable.AccuracyVerificationTestReport_ItemFail); // "較差判定"
            // The rounded limit used in the judgement is written in millimetres, so the report
            // shows the same value the comparison used.
            AddValueAsMillMeter(reportNode, StrongTypedStringTable.AccuracyVerificationTestReport_ItemDiffUpperLimit, upperLimit, 0);
        }

        #region PropertyGrid

        /// <summary>
        /// Lets you initialize any settings that should come from the definition (such as Settings from the.
        /// Settings from the Data Server Configuration page for VCMS projects).
        /// </summary>
        /// <param name="definition"> </param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            // Nothing is added to the base behaviour; the call only delegates to the base class.
            base.InitializeSettings(definition);
        }

        /// <summary>
        /// 設定　GetProperties
        /// </summary>
        /// <returns>引き渡し</returns>
        public override PGObjectCollection GetProperties()
        {
            // The collection is created on the first request and reused afterwards, so every later
            // call returns the same instance, which is bound to this report.
            if(m_LocalProperties == null)
            {
                m_LocalProperties = new LocalProperties(this);
            }
            return m_LocalProperties;
        }

        /// <summary>
        /// LocalProperties　のクラス
        /// </summary>
        private class LocalProperties : LocalPropertiesBase
        {
            /// <summary>
            /// 設定クラス
            /// </summary>
            /// <param name="report">ResultTable</param>
            public LocalProperties(ReportBase report) : base(report)
            {
            }

            #region "コンポジションフォームボタンハンドル"
            /// <summary>
            /// 設定した値を保存
            /// </summary>
            /// <returns>戻る</returns>
            protected override bool Save()
            {
                // Saving is handed entirely to the base class, with no checks of its own added
                // here.
                return base.Save();
            }
            #endregion
        }
        #endregion
    }
}
