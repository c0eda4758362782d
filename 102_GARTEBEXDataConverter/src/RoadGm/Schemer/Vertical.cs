/*
 * Reads one vertical alignment definition from an XML element into scalar properties and an
 * ordered list of PVI objects, then replays that list into a VCE VerticalAlignment. SetXElement
 * has to run before CreateVceObject, because CreateVceObject only reads PVIList. In
 * CreateVceObject, the first PVI sets the beginning station and elevation, each interior PVI is
 * appended as an intersection point with or without a curve, and the last PVI is appended as the
 * end point. Progress goes out through two delegates: xmlProgress while reading PVI elements and
 * calcProgress while appending interior points. Failures are caught and reported as false rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Interfaces.Client;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// 縦断線形定義
    /// </summary>
    public class Vertical : Converter.RoadGm.Schemer.Schemer
    {
        /// <summary>
        /// 処理中状況伝達用イベント：XMLファイル読込
        /// </summary>
        private Converter.RoadGm.Schemer.Schemer.DlgProgress xmlProgress;

        /// <summary>
        /// 処理中状況伝達用イベント：読込データ整形
        /// </summary>
        private Converter.RoadGm.Schemer.Schemer.DlgProgress calcProgress;

        #region プロパティ

        /// <summary>
        /// 縦断線形定義名称
        /// </summary>
        private string name;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// 参照平面線形定義名称
        /// </summary>
        private string refHorizontalName;

        public string RefHorizontalName
        {
            get
            {
                return this.refHorizontalName;
            }
            set
            {
                this.refHorizontalName = value;
            }
        }

        /// <summary>
        /// 始点の測点番号
        /// </summary>
        private int startStationNO;

        public int StartStationNO
        {
            get
            {
                return this.startStationNO;
            }
            set
            {
                this.startStationNO = value;
            }
        }

        /// <summary>
        /// 始点の測点加算値
        /// </summary>
        private double startAddDist;

        public double StartAddDist
        {
            get
            {
                return this.startAddDist;
            }
            set
            {
                this.startAddDist = value;
            }
        }

        /// <summary>
        /// 始点の起点からの距離
        /// </summary>
        private double cumulativeDist;

        public double CumulativeDist
        {
            get
            {
                return this.cumulativeDist;
            }
            set
            {
                this.cumulativeDist = value;
            }
        }

        /// <summary>
        /// 終点の測点番号
        /// </summary>
        private int endStationNO;

        public int EndStationNO
        {
            get
            {
                return this.endStationNO;
            }
            set
            {
                this.endStationNO = value;
            }
        }

        /// <summary>
        /// 終点の測点加算値
        /// </summary>
        private double endAddDist;

        public double EndAddDist
        {
            get
            {
                return this.endAddDist;
            }
            set
            {
                this.endAddDist = value;
            }
        }

        /// <summary>
        /// ２点間の距離
        /// </summary>
        private double length;

        public double Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        /// <summary>
        /// 備考
        /// </summary>
        private string note;

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        /// <summary>
        /// ＰＶＩ定義リスト
        /// </summary>
        private List<PVI> pviList;

        public List<PVI> PVIList
        {
            get
            {
                return this.pviList;
            }
            set
            {
                this.pviList = value;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// Subscription without a lock: the loop reads the current delegate, builds the combined
        /// one, and swaps it in only if the field still holds what was read. If another thread
        /// changed the field meanwhile, CompareExchange returns that newer value and the loop
        /// retries with it.
        /// </summary>
        public event Converter.RoadGm.Schemer.Schemer.DlgProgress XmlProgressEvent
        {
            add
            {
                Converter.RoadGm.Schemer.Schemer.DlgProgress updated = null;
                Converter.RoadGm.Schemer.Schemer.DlgProgress current = this.xmlProgress;
                Converter.RoadGm.Schemer.Schemer.DlgProgress original;
                do
                {
                    original = current;
                    // Combining with a null field yields just the new handler, so the first
                    // subscriber needs no special case.
                    updated = (Converter.RoadGm.Schemer.Schemer.DlgProgress)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Converter.RoadGm.Schemer.Schemer.DlgProgress>(ref this.xmlProgress, updated, original);
                }
                while (current != original);
            }
            // Same compare-and-swap retry as add. Delegate.Remove returns null once the last
            // handler is gone, and the ?.Invoke call sites treat that as no subscriber.
            remove
            {
                Converter.RoadGm.Schemer.Schemer.DlgProgress updated = null;
                Converter.RoadGm.Schemer.Schemer.DlgProgress current = this.xmlProgress;
                Converter.RoadGm.Schemer.Schemer.DlgProgress original;
                do
                {
                    original = current;
                    updated = (Converter.RoadGm.Schemer.Schemer.DlgProgress)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Converter.RoadGm.Schemer.Schemer.DlgProgress>(ref this.xmlProgress, updated, original);
                }
                while (current != original);
            }
        }
        /// <summary>
        /// Same compare-and-swap pattern as XmlProgressEvent, applied to the calcProgress field
        /// that reports while interior points are appended.
        /// </summary>
        public event Converter.RoadGm.Schemer.Schemer.DlgProgress CalcProgressEvent
        {
            add
            {
                Converter.RoadGm.Schemer.Schemer.DlgProgress updated = null;
                Converter.RoadGm.Schemer.Schemer.DlgProgress current = this.calcProgress;
                Converter.RoadGm.Schemer.Schemer.DlgProgress original;
                do
                {
                    original = current;
                    updated = (Converter.RoadGm.Schemer.Schemer.DlgProgress)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Converter.RoadGm.Schemer.Schemer.DlgProgress>(ref this.calcProgress, updated, original);
                }
                while (current != original);
            }
            remove
            {
                Converter.RoadGm.Schemer.Schemer.DlgProgress updated = null;
                Converter.RoadGm.Schemer.Schemer.DlgProgress current = this.calcProgress;
                Converter.RoadGm.Schemer.Schemer.DlgProgress original;
                do
                {
                    original = current;
                    updated = (Converter.RoadGm.Schemer.Schemer.DlgProgress)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Converter.RoadGm.Schemer.Schemer.DlgProgress>(ref this.calcProgress, updated, original);
                }
                while (current != original);
            }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Vertical()
        {
            this.Name = string.Empty;
            this.CumulativeDist = 0D;
            // PVIList starts empty rather than null, so SetXElement can Add to it directly.
            this.PVIList = new List<PVI>();
            this.Length = 0D;
            this.RefHorizontalName = string.Empty;
            this.StartStationNO = 0;
            this.EndStationNO = 0;
            this.Note = string.Empty;
            // Both progress delegates start null; every call site uses ?.Invoke, so no report is
            // sent until a handler is set.
            this.calcProgress = null;
            this.EndAddDist = 0D;
            this.xmlProgress = null;
            this.StartAddDist = 0D;
        }

        /// <summary>
        /// 引数付コンストラクタ
        /// </summary>
        /// <param name="xmlProgressEvent">処理中状況伝達用イベント：XMLファイル読込</param>
        /// <param name="calcProgressEvent">処理中状況伝達用イベント：読込データ整形</param>
        public Vertical(Converter.RoadGm.Schemer.Schemer.DlgProgress xmlProgressEvent,
                        Converter.RoadGm.Schemer.Schemer.DlgProgress calcProgressEvent) : this()
        {
            // this() has already run, so these assignments are not overwritten by its null
            // defaults; either argument may itself be null.
            xmlProgress = xmlProgressEvent;
            calcProgress = calcProgressEvent;
        }

        /// <summary>
        /// XML要素からパラメータを設定する
        /// </summary>
        /// <param name="xElement">XML要素</param>
        /// <param name="nSpaceList">XML名前空間リスト</param>
        /// <returns>設定結果
        /// true:正常設定完了
        /// false:属性値が存在しない
        /// </returns>
        public override bool SetXElement(XElement xElement,
                                         List<XNamespace> nSpaceList)
        {
            // Attribute and element keys are built as KeyCode.YXE prefixed to a literal. Any
            // exception raised while reading returns false and keeps whatever properties and PVIs
            // were already set before it.
            try
            {
                this.Name = XmlAccesser.GetAttributeValStr(xElement, KeyCode.YXE + ("Gnkth,?atlOsh" + "GIJr"));
                // The PVI elements are selected here only to count them for progress reporting;
                // the loop below selects them again with the same key.
                int pviCount = XmlAccesser.MoveElements(xElement, KeyCode.YXE + ("Gnkth@Lgq}?~lsolh" + "Mktu]kh@}lg~xJ"), nSpaceList).Count<System.Xml.Linq.XElement>();
                int pviIndex = 0;
                this.StartStationNO = XmlAccesser.GetAttributeValInt(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gn?atyjSs" + "GgidxiJr"));
                this.CumulativeDist = XmlAccesser.GetAttributeValDbl(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnqlq@zfpsalJr" + "G"));
                this.RefHorizontalName = XmlAccesser.GetAttributeValStr(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnimk}wt_Gxkjf" + "GIJr"));
                // PVIList is not cleared first, so calling SetXElement twice on one instance
                // appends the second set after the first.
                foreach (System.Xml.Linq.XElement xElement2 in XmlAccesser.MoveElements(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnkth@Lgq}?~lsolh" + "Mktu]kh@}lg~xJ"), nSpaceList))
                {
                    // Reported before each item is built. With 3 PVI elements the calls are (0,3),
                    // (1,3), (2,3), and no final (3,3) is sent; the first argument is null.
                    this.xmlProgress?.Invoke(null, pviIndex, pviCount);
                    // Each PVI receives its own element in the constructor and then reads its
                    // values from a child element found under it.
                    Converter.RoadGm.Schemer.PVI item = new Converter.RoadGm.Schemer.PVI(xElement2);
                    item.SetXElement(XmlAccesser.MoveElement(xElement2, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnmatzf]" + "Gn}katLkxuzG"), nSpaceList), nSpaceList);
                    // Items are added in document order, which is the order CreateVceObject later
                    // feeds to the alignment.
                    this.PVIList.Add(item);
                    pviIndex++;
                }
                // These remaining attributes are read after the PVI loop, so a failure on any PVI
                // leaves them at their previous values.
                this.Note = XmlAccesser.GetAttributeValStr(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gncgrh" + "G"));
                this.Length = XmlAccesser.GetAttributeValDbl(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gn}lhxh" + "GxiqauRhIJr"));
                this.EndAddDist = XmlAccesser.GetAttributeValDbl(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnrgl^mk]dkxdmk}GxiqauT" + "RhIJr"));
                this.StartAddDist = XmlAccesser.GetAttributeValDbl(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnqlt^mk]dkxdmk}GxiqauR" + "hIJr"));
                this.EndStationNO = XmlAccesser.GetAttributeValInt(xElement, global::GARTEBEX.Data.Converter.RoadGm.Schemer.KeyCode.YXE + ("Gnr}yjSs" + "GgidxiJr"));
                return true;
            }
            catch (Exception)
            {
                // 例外が発生した場合はfalseを返す
                return false;
            }
        }

        /// <summary>
        /// VCEオブジェクトを作成する
        /// </summary>
        /// <param name="vceVertAli">垂直線形オブジェクト</param>
        /// <param name="iProject">プロジェクト</param>
        /// <returns>true:成功</returns>
        /// <returns>false:失敗</returns>
        public bool CreateVceObject(StationEquation scStationEq, ref VerticalAlignment vceVertAli,
                                    IProject iProject)
        {
            try
            {
                // Order matters: the beginning station and elevation are set first, interior
                // points are appended next, and the last PVI is appended last, all following
                // PVIList order.
                this.SetBeginningTangent(ref vceVertAli);
                this.AppendIntersectionPoints(ref vceVertAli);
                this.AppendEndTangent(ref vceVertAli);
                return true;
            }
            catch (Exception)
            {
                // 例外が発生した場合はfalseを返す
                return false;
            }
        }

        /// <summary>
        /// 垂直線形の編集
        /// 開始接線要素(VPI)
        /// VPIリスト(先頭PVI)の要素内容をVPI(開始接線要素)に設定する
        /// </summary>
        /// <param name="vceVertAli">垂直線形オブジェクト</param>
        /// <returns>true:成功</returns>
        /// <returns>false:失敗</returns>
        private bool SetBeginningTangent(ref VerticalAlignment vceVertAli)
        {
            try
            {
                // First throws on an empty list; the exception is caught below and the method
                // returns false without touching the alignment.
                PVI pvi = PVIList.First<PVI>();
                // The first PVI's cumulative distance becomes the beginning station as a plain
                // double, and its E value becomes the beginning elevation through an explicit cast
                // to Elevation.
                System.Double num = pvi.CumulativeDist;
                double x = num;
                vceVertAli.BeginningStation = x;
                System.Double e = pvi.E;
                Elevation beginningElevation = (Elevation)e;
                vceVertAli.BeginningElevation = beginningElevation;
                return true;
            }
            catch (Exception ex)
            {
                // 例外が発生した場合はfalseを返す
                return false;
            }
        }

        /// <summary>
        /// 垂直線形の編集
        /// PIVA(要素)、PIVC(方向転換コントロール点)
        /// PIVAの挿入
        /// </summary>
        /// <param name="vceVertAli">垂直線形オブジェクト</param>
        /// <returns>true:成功</returns>
        /// <returns>false:失敗</returns>
        private bool AppendIntersectionPoints(ref VerticalAlignment vceVertAli)
        {
            try
            {
                // Only interior points are appended here, because index 0 was used as the
                // beginning and the last index is left for AppendEndTangent. With 5 PVIs the loop
                // runs for i = 1, 2, 3; with 2 or fewer it does nothing.
                for (int i = 1; i < this.PVIList.Count - 1; i++)
                {
                    HorizontalDistance station = (HorizontalDistance)this.PVIList[i].CumulativeDist;
                    Elevation elevation = new Elevation(this.PVIList[i].E);
                    // NaN marks an absent value. VCR is checked first, so when both VCR and VCL
                    // are set, the point goes to AppendPIVA with VCR as a Distance and VCL is
                    // ignored.
                    if (!double.IsNaN(this.PVIList[i].VCR))
                    {
                        System.Double vcr = this.PVIList[i].VCR;
                        Distance distance = new Distance(vcr);
                        vceVertAli.AppendPIVA(station, elevation, distance);
                    }
                    else if (!double.IsNaN(this.PVIList[i].VCL))
                    {
                        // Reached only when VCR is NaN and VCL is not; VCL goes to AppendPIVC as a
                        // HorizontalDistance.
                        HorizontalDistance horizontalDistance = new HorizontalDistance(this.PVIList[i].VCL);
                        vceVertAli.AppendPIVC(station, elevation, horizontalDistance);
                    }
                    else
                    {
                        // With both values NaN, the point is appended as a plain intersection
                        // point with no curve.
                        vceVertAli.AppendVPI(station, elevation);
                    }
                    // Reported after each append against the full list count, so with 5 PVIs the
                    // calls are (1,5), (2,5), (3,5).
                    this.calcProgress?.Invoke(null, i, this.PVIList.Count);
                }
                // An exception on any point stops the loop and returns false; points already
                // appended stay in the alignment.
                return true;
            }
            catch (Exception ex)
            {
                // 例外が発生した場合はfalseを返す
                return false;
            }
        }

        /// <summary>
        /// 垂直線形の編集
        /// 終了接線要素(VPI)
        /// VPIリストの要素内容をVPI(終了接線要素)に設定する
        /// </summary>
        /// <param name="vceVertAli">垂直線形オブジェクト</param>
        /// <returns>true:成功</returns>
        /// <returns>false:失敗</returns>
        private bool AppendEndTangent(ref VerticalAlignment vceVertAli)
        {
            try
            {
                // With a single PVI, Last returns the same item First used, so that point is both
                // the beginning and the appended end point. Last throws on an empty list, which
                // returns false here.
                PVI pvi = PVIList.Last<PVI>();
                System.Double num = pvi.CumulativeDist;
                HorizontalDistance station = (HorizontalDistance)num;
                System.Double e = pvi.E;
                Elevation elevation = (Elevation)e;
                // The end point is appended as a plain VPI, never with a curve, even if the last
                // PVI has VCR or VCL set.
                vceVertAli.AppendVPI(station, elevation);
                return true;
            }
            catch (Exception ex)
            {
                // 例外が発生した場合はfalseを返す
                return false;
            }
        }
    }
}
