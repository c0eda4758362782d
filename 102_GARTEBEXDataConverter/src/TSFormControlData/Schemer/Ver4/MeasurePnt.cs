/*
 * Holds one measured point from a version 4 TS form control-data XML element: point name, position
 * along the alignment, centre-line offset, time stamp, measuring method and satellite, RMS and
 * epoch counts, plus a 3D coordinate. The constructors set every string property to empty and the
 * coordinate to Point3D.Undefined; the second also stores two progress delegates. SetXElement then
 * fills the properties from the element's attributes through XmlAccesser and parses the element's
 * text as space-separated X, Y and Z values. It reports failure with a false return rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using GARTEBEX.Data.Converter.TSFormControlData;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;
using Brimeto.Vce.Geometry;


namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    /// <summary>
    /// TSフォームで取得した水平・標高情報
    /// </summary>
    internal class MeasurePnt : Schemer, IHasVersion
    {
        #region イベント
        /// <summary>
        /// XML出力時の進行状態送信イベント
        /// </summary>
        public event DlgProgress XmlProgressEvent;

        /// <summary>
        /// XML出力中（杭データ類出力中）の進行状態送信イベント
        /// </summary>
        public event DlgProgress CalcProgressEvent;
        #endregion イベント

        #region プロパティ
        /// <summary>
        /// Fixed schema version string, the same for every instance whatever the XML contains.
        /// </summary>
        public string Version { get { return "4.0.0"; } }

        /// <summary>
        /// 測定点名
        /// </summary>
        public string PntName { get; set; }

        /// <summary>
        /// 線形上の距離
        /// </summary>
        public double ControlSect { get; set; }

        /// <summary>
        /// 断面変化
        /// </summary>
        public bool XSectChg { get; set; }

        /// <summary>
        /// ターゲット測定点名
        /// </summary>
        public string TargetPnt { get; set; }

        /// <summary>
        /// 進行距離
        /// </summary>
        public double CumulativeDist { get; set; }

        /// <summary>
        /// 作成図面種別
        /// </summary>
        public string BuildFormName { get; set; }

        /// <summary>
        /// 中心線からの偏距
        /// </summary>
        /// <remarks>
        /// 線形中心線からの打設位置のオフセット値
        /// </remarks>
        public double CLOffset { get; set; }

        /// <summary>
        /// 測定時間
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// 測定方法
        /// </summary>
        public string PrismMethod { get; set; }

        /// <summary>
        /// 測量セット
        /// </summary>
        public string SurveySets { get; set; }

        /// <summary>
        /// 補足衛星数
        /// </summary>
        public int SatNum { get; set; }

        /// <summary>
        /// 標準偏差
        /// </summary>
        public double Rms { get; set; }

        /// <summary>
        /// エポック数
        /// </summary>
        public int EpocNum { get; set; }

        /// <summary>
        /// 説明文字列
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 座標値
        /// </summary>
        public Point3D Value { get; set; }
        #endregion プロパティ

        /// <summary>
        /// Strings start empty rather than null and the coordinate starts undefined, so an instance
        /// whose SetXElement never ran or failed early still has non-null strings.
        /// </summary>
        public MeasurePnt()
        {
            PntName = string.Empty;
            TargetPnt = string.Empty;
            BuildFormName = string.Empty;
            PrismMethod = string.Empty;
            SurveySets = string.Empty;
            Desc = string.Empty;
            Value = Point3D.Undefined;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Outprogress_event">XML出力時の進行状態送信イベント</param>
        /// <param name="Calcprogress_event">XML出力中（杭データ類出力中）の進行状態送信イベント</param>
        public MeasurePnt(DlgProgress Outprogress_event, DlgProgress Calcprogress_event)
            : this()
        {
            // The this() chain runs first, so the defaults are set before the delegates are
            // attached.
            this.XmlProgressEvent = Outprogress_event;
            this.CalcProgressEvent = Calcprogress_event;
        }

        /// <summary>
        /// XElementから各パラメータ値を読み込むメソッド
        /// </summary>
        /// <param name="xe">ControlDataのXElement</param>
        /// <param name="ls_nsm">ネームスペース識別子リスト</param>
        /// <returns>読み込み成功時は <c>true</c>，失敗時は <c>false</c>．</returns>
        public override bool SetXElement(XElement xe, List<XNamespace> ls_nsm)
        {
            // Stays false unless every attribute read and every coordinate conversion below
            // completes without throwing.
            bool flg = false;
            try
            {
                // Each attribute is looked up by a ReadTsFormData name constant. Only the XSectChg
                // read passes an explicit default, false.
                this.PntName = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_PNT_NAME);
                this.ControlSect = XmlAccesser.GetAttributeValDbl(xe, ReadTsFormData.SCHX_CTRL_SECT);
                this.XSectChg = XmlAccesser.GetAttributeValBool(xe, ReadTsFormData.SCHX_CHANGED, false);
                this.TargetPnt = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_TARGET_POINT);
                this.CumulativeDist = XmlAccesser.GetAttributeValDbl(xe, ReadTsFormData.SCHX_DIST);
                this.BuildFormName = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_BUILD_FORM_NAME);
                this.CLOffset = XmlAccesser.GetAttributeValDbl(xe, ReadTsFormData.SCHX_OFFSET);
                this.TimeStamp = XmlAccesser.GetAttributeValDate(xe, ReadTsFormData.SCHX_TIMESTAMP);
                this.PrismMethod = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_PRISM_METHOD);
                this.SurveySets = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_SURVEY_SETS);
                this.SatNum = XmlAccesser.GetAttributeValInt(xe, ReadTsFormData.SCHX_SATNUM);
                this.Rms = XmlAccesser.GetAttributeValDbl(xe, ReadTsFormData.SCHX_RMS);
                this.EpocNum = XmlAccesser.GetAttributeValInt(xe, ReadTsFormData.SCHX_EPOCNUM);
                this.Desc = XmlAccesser.GetAttributeValStr(xe, ReadTsFormData.SCHX_DESCRIPTION);
                
                // The coordinate comes from the element's text content, not from an attribute.
                Point3D val = new Point3D();
                {
                    string[] strval = xe.Value.Split(' ');
                    int iLoop = 0;
                    foreach (string st in strval)
                    {
                        // The token's position picks the axis: 0 is X, 1 is Y and 2 is Z. Any
                        // tokens after the third are ignored. With fewer than three tokens, the
                        // missing axes keep whatever new Point3D() set.
                        switch (iLoop)
                        {
                            case 0:
                                val.X = Convert.ToDouble(st);
                                break;
                            case 1:
                                val.Y = Convert.ToDouble(st);
                                break;
                            case 2:
                                val.Z = Convert.ToDouble(st);
                                break;
                            default:
                                break;
                        }
                        iLoop++;
                    }
                }
                // Value is replaced only after all tokens convert. Attribute properties assigned
                // before a failure keep their new values, so a false return can leave the object
                // partly updated.
                this.Value = val;
                flg = true;
            }
            catch (Exception)
            {
                // Any exception from the attribute reads or the number conversions ends here, and
                // the caller only sees false.
                flg = false;
            }
            
            return flg;
        }
    }
}
