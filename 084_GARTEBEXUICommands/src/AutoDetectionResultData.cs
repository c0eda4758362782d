/*
 * Holds the outcome of one automatic detection run for a single station. It carries the inputs for
 * the run (sheet, target object class list, station text and distance, target area), the matched
 * centre line and plan line segments with their serial numbers, and the elevation taken from the
 * plan line. The constructor fills the result fields with "not found" sentinels, NaN for doubles
 * and 0 for serial numbers, and IsOk tests exactly those four sentinels. The Detection,
 * IsProjection and IsExisting flags have private setters, so outside code changes them only
 * through SetDetection, SetIsProjection and SetExisting; SetDetection should run after the result
 * fields are filled.
 */
using System.Collections.Generic;
using System.Drawing;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.PlanSet;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// 帳票作成ﾌﾟﾛｸﾞﾗﾑ用設定ﾃﾞｰﾀに項目追加した構造体だと、
    /// ﾌﾟﾛｸﾞﾗﾑ側から設定ﾃﾞｰﾀを取得できないので、
    /// 自動ﾃﾞﾀ検出結果構造体を自動ﾃﾞﾀ検出ｽﾃｰｼｮﾝ別に用意する。
    /// </summary>
    public class AutoDetectionResultData
    {
        /// <summary>
        /// シートパース
        /// </summary>
        private BasicSheet m_BasicSheet;
        
        /// <summary>
        /// 検出実施
        /// </summary>
        private bool m_Detection;
        
        /// <summary>
        /// 追加する場合は水平軸で射影を取る
        /// </summary>
        private bool m_IsProjection;

        /// <summary>
        /// 該当ｽﾃｰｼｮﾝは存在する
        /// </summary>
        private bool m_IsExisting;

        /// <summary>
        /// ﾃﾞｰﾀクリック検出対象となるｵﾌﾞｼﾞｪｸﾄのｸﾗｽ型ﾘｽﾄ
        /// </summary>
        private List<uint> m_TargetObjList;
        
        /// <summary>
        /// 追加するｽﾃｰｼｮﾝ名文字列
        /// </summary>
        private string m_StationText;

        /// <summary>
        /// ｽﾃｰｼｮﾝ距離(左端からの起点からの実距離)
        /// </summary>
        private double m_StationDistance;

        /// <summary>
        /// 追加点からY軸に垂直に交差する検出線ｾｸﾞﾒﾝﾄと一致する
        /// 中心線ﾋﾞｭｰｿﾘｯﾄﾞ(Brimeto.Vce.Geometry.PolySeg.Segment.Line)
        /// </summary>
        private Line m_CLObject;

        /// <summary>
        /// 取得した中心線検出線ｾｸﾞﾒﾝﾄの通し番号
        /// </summary>
        private uint m_CLSerialNumber;

        /// <summary>
        /// 追加点からX軸に垂直に交差する検出線ｾｸﾞﾒﾝﾄと一致する
        /// 計画ﾊﾞｰｻｯｸﾋﾞｭｰｿﾘｯﾄﾞ(Brimeto.Vce.Geometry.PolySeg.Segment.Line)
        /// </summary>
        private Line m_DLObject;

        /// <summary>
        /// 取得した計画ﾊﾞｰｻｯｸ検出線ｾｸﾞﾒﾝﾄの通し番号
        /// </summary>
        private uint m_DLSerialNumber;

        /// <summary>
        /// 検出点の値から計画ﾊﾞｰｻｯｸﾋﾞｭｰｿﾘｯﾄﾞの座標平面からの垂直距離
        /// </summary>
        private double m_DLElevation;
        
        /// <summary>
        /// 追加ｵﾌﾞｼﾞｪｸﾄを追加する領域を示す矩形
        /// </summary>
        RectangleF m_Area;

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public AutoDetectionResultData()
        {
            // A new object always reports IsOk as false, because StationDistance and DLElevation
            // start as NaN and both serial numbers start at 0, and IsOk treats each of these as
            // missing.
            Detection = false;
            IsProjection = false;
            IsExisting = false;
            // The list starts empty, but the public setter accepts any list, including null, and
            // nothing here checks it.
            TargetObjList = new List<uint>();
            StationText = string.Empty;
            StationDistance = double.NaN;
            // CLObject and DLObject start null and IsOk never looks at them, so IsOk can be true
            // while either line object is still null.
            CLObject = null;
            CLSerialNumber = 0;
            DLObject = null;
            DLSerialNumber = 0;
            DLElevation = double.NaN;
            // Area starts as an empty RectangleF with zero position and size, and BasicSheet is
            // not set here at all, so it stays null until a caller assigns it.
            Area = new RectangleF();
        }

        /// <summary>
        /// ｼｰﾄﾊﾟｰｽ
        /// </summary>
        public BasicSheet BasicSheet
        {
            get { return m_BasicSheet; }
            set { m_BasicSheet = value; }
        }

        /// <summary>
        /// 検出実施
        /// </summary>
        public bool Detection
        {
            get { return m_Detection; }
            // The private setter means only the constructor and SetDetection write this flag, so
            // it holds the IsOk value from the last SetDetection call rather than a live value.
            private set { m_Detection = value; }
        }

        /// <summary>
        /// 指定された追加する場合は水平軸で射影を取る
        /// </summary>
        public bool IsProjection
        {
            get { return m_IsProjection; }
            private set { m_IsProjection = value; }
        }

        /// <summary>
        /// 指定されたｽﾃｰｼｮﾝは存在するか
        /// </summary>
        public bool IsExisting
        {
            get { return m_IsExisting; }
            private set { m_IsExisting = value; }
        }

        /// <summary>
        /// ﾃﾞｰﾀクリック検出対象となるｵﾌﾞｼﾞｪｸﾄを格納した配列
        /// </summary>
        public List<uint> TargetObjList
        {
            get { return m_TargetObjList; }
            set { m_TargetObjList = value; }
        }

        /// <summary>
        /// 追加するｽﾃｰｼｮﾝ名文字列
        /// </summary>
        public string StationText
        {
            set { m_StationText = value; }
            get { return m_StationText; }
        }

        /// <summary>
        /// ｽﾃｰｼｮﾝ距離(左端からの起点からの実距離)
        /// </summary>
        public double StationDistance
        {
            get { return m_StationDistance; }
            set { m_StationDistance = value; }
        }

        /// <summary>
        /// 追加点からY軸に垂直に交差する検出線ｾｸﾞﾒﾝﾄと一致する
        /// 中心線ﾋﾞｭｰｿﾘｯﾄﾞ(Brimeto.Vce.Geometry.PolySeg.Segment.Line)
        /// </summary>
        public Line CLObject
        {
            get { return m_CLObject; }
            set { m_CLObject = value; }
        }

        /// <summary>
        /// 取得した中心線検出線ｾｸﾞﾒﾝﾄの通し番号を設定します
        /// </summary>
        public uint CLSerialNumber
        {
            get { return m_CLSerialNumber; }
            set { m_CLSerialNumber = value; }
        }

        /// <summary>
        /// 追加点からX軸に垂直に交差する検出線ｾｸﾞﾒﾝﾄと一致する
        /// 計画ﾊﾞｰｻｯｸﾋﾞｭｰｿﾘｯﾄﾞ(Brimeto.Vce.Geometry.PolySeg.Segment.Line)
        /// </summary>
        public Line DLObject
        {
            get { return m_DLObject; }
            set { m_DLObject = value; }
        }

        /// <summary>
        /// 取得した計画ﾊﾞｰｻｯｸ検出線ｾｸﾞﾒﾝﾄの通し番号を設定します
        /// </summary>
        public uint DLSerialNumber
        {
            get { return m_DLSerialNumber; }
            set { m_DLSerialNumber = value; }
        }

        /// <summary>
        /// 検出点の値から計画ﾊﾞｰｻｯｸﾋﾞｭｰｿﾘｯﾄﾞの座標平面からの垂直距離
        /// </summary>
        public double DLElevation
        {
            get { return m_DLElevation; }
            set { m_DLElevation = value; }
        }

        /// <summary>
        /// 追加ｵﾌﾞｼﾞｪｸﾄを追加する領域を示す矩形
        /// </summary>
        public RectangleF Area
        {
            get { return m_Area; }
            set { m_Area = value; }
        }

        /// <summary>
        /// 検出成功？
        /// </summary>
        public bool IsOk
        {
            get
            {
                // The result is true only when none of the four sentinels remains. For example,
                // StationDistance 12.5, CLSerialNumber 3, DLSerialNumber 0 and DLElevation 4.2
                // give false, because DLSerialNumber == 0 makes the OR true; 0 therefore cannot
                // serve as a real serial number.
                if (!(
                    double.IsNaN(this.StationDistance) ||
                    this.CLSerialNumber == 0 ||
                    this.DLSerialNumber == 0 ||
                    double.IsNaN(this.DLElevation)
                    ))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Detectionに検出結果を反映
        /// </summary>
        public void SetDetection()
        {
            // This copies IsOk once, so any change to StationDistance, the serial numbers or
            // DLElevation after this call is not reflected in Detection until SetDetection is
            // called again.
            Detection = IsOk;
        }

        /// <summary>
        /// IsProjectionにisCheckedを反映
        /// </summary>
        /// <param name="isChecked"></param>
        public void SetIsProjection(bool isChecked)
        {
            // This is the only way outside code can change IsProjection, because its setter is
            // private.
            IsProjection = isChecked;
        }

        /// <summary>
        /// IsExistingにisExistingを反映
        /// </summary>
        /// <param name="isExisting"></param>
        public void SetExisting(bool isExisting)
        {
            // This is the only way outside code can change IsExisting, because its setter is
            // private; the flag keeps whatever value the caller passes and is not derived from the
            // other fields.
            IsExisting = isExisting;
        }

    }
}
