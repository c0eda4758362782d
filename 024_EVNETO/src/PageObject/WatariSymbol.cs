/*
 * Represents a jumper symbol, a single symbol that joins signal lines, built on CircuitWireSymbol.
 * Construction clears the wire-number fields and sets IsDeparture to true. Loading reads the
 * SIGNALCODE and DESCRIPTION attributes and restores IsDeparture from the extended data, and
 * GetXData writes the flag back. Link queries expose at most one link, built from the first
 * connection point, with that same point at both ends.
 */
using System.Collections.Generic;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>渡り線を表す。</summary>
    public class WatariSymbol : CircuitWireSymbol
    {
        // 渡り線は シンボル一つで信号線シンボル間を繋げているので
        // 特別な扱いとする

        /// <summary>行先の渡り線かどうか</summary>
        public bool IsDeparture { get; internal set; }
        /// <summary>信号記号番号</summary>
        public string SignalCode { get; private set; }
        /// <summary>備考</summary>
        public string Description { get; private set; }

        /// <summary>初期化する。</summary>
        /// <param name="handle">ハンドル</param>
        /// <param name="pageNodeId">ページノードＩＤ</param>
        public WatariSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
            InitWatariSymbol();
        }

        /// <summary>初期化する。</summary>
        /// <param name="objId">オブジェクトＩＤ</param>
        /// <param name="pageNodeId">ページノードＩＤ</param>
        public WatariSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
            InitWatariSymbol();
        }

        /// <summary>渡り線シンボルから接続点を取出す</summary>
        /// <returns>渡り線シンボルの接続点</returns>
        public Point3d GetConnectionPoint()
        {
            //挿入点ならシンボル全体の座標
            IEnumerator<Point3d> points = _points.GetAllConnectPoint(Position).GetEnumerator();
            // Only the first connection point computed from Position is returned; any later points
            // are ignored.
            points.MoveNext();
            return points.Current;
        }

        /// <summary>渡り線シンボルの初期値を設定する。</summary>
        private void InitWatariSymbol()
        {
            // Both wire-number fields start as null and the group type as Normal, whichever
            // constructor is used.
            _wireNo = null;
            _wireNoSymbolHandle = null;
            symbolGroupType = SymbolGroupType.Normal;
            //とりあえずデフォルト
            IsDeparture = true;
        }

        /// <summary>当該シンボルが機器かどうか</summary>
        /// <returns>機器なら真</returns>
        public override bool IsDevice()
        {
            return false;
        }

        /// <summary>基本属性とオブジェクトのロードでないロード処理をする。</summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        protected override void LoadCircuitSymbol(Transaction tran, Database db)
        {
            base.LoadCircuitSymbol(tran, db);

            //信号記号番号
            foreach (AttributeReference attrRef in GetAttributeList(tran, db))
            {
                // Tags other than these two are skipped. If a tag appears twice, the last value
                // read wins. If a tag is absent, the property keeps its current value, which is
                // null on a new object.
                if (attrRef.Tag != "SIGNALCODE" && attrRef.Tag != "DESCRIPTION")
                    continue;

                switch (attrRef.Tag)
                {
                    case "SIGNALCODE":
                        SignalCode = attrRef.TextString;
                        break;
                    //备考
                    case "DESCRIPTION":
                        Description = attrRef.TextString;
                        break;
                }
            }
        }

        /// <summary>行先の渡り線かどうかを読み込む</summary>
        /// <param name="xData">読み込み対象</param>
        protected override void SetXData(PageSymbolXDataIO xData)
        {
            base.SetXData(xData);

            // The base reads first and the departure flag after it, mirroring GetXData, which sets
            // the flag after the base data is built.
            IsDeparture = xData.IsDeparture();
        }

        /// <summary>ページシンボルのExData情報を書き込む</summary>
        public override PageSymbolXDataIO GetXData()
        {
            PageSymbolXDataIO xData = base.GetXData();
            xData.SetDeparture(IsDeparture);

            return xData;
        }

        /// <summary>＠Override：信号記号番号（旧仕様）を返却する基底実装を渡り線仕様に対応するためオーバーライドする</summary>
        public override string GetSignalCode()
        {
            //仕様書にBLK名では取得せず、属性から取得すると書いてあるので、属性の方を返却する
            return SignalCode;
        }

        /// <summary>渡り線の信号線の数を取得する。</summary>
        /// <returns>渡り線の接続関係の数</returns>
        public override int GetLinkCount()
        {
            // 渡り線が信号線つなぎ込んでいるかどうかは接続線の数で確認する
            return 0 < _points.GetCount() ? 1 : 0;
        }

        /// <summary>渡り線の接続関係を取得する。</summary>
        /// <param name="index">接続関係のインデックス</param>
        /// <returns>渡り線の要素接続関係 : 渡り線が１つしか接続点を持たない為、メソッドが被る</returns>
        public override WireElementLink GetLink(int index)
        {
            // Any index at or above the count yields null. The count is 1 when there are
            // connection points and 0 otherwise, so index 1 is always null.
            if (GetLinkCount() <= index)
            {
                return null;
            }

            // 渡り線が１つしか接続点を持たない為、最初の接続点を見れば結果が出る
            IEnumerator<Point3d> points = _points.GetAllConnectPoint(GetPosition()).GetEnumerator();
            // An empty enumeration also gives null, which covers the case where GetCount and the
            // points produced disagree.
            if (!points.MoveNext())
            {
                return null;
            }
            Point3d connectionPoint = points.Current;

            // Source and destination are the same point and the link index is 0, because the
            // jumper's single point stands for both ends.
            return new WireElementLinkImpl(
                // source
                connectionPoint,
                // dest
                connectionPoint,
                0);

        }

        /// <summary>渡り線の接続関係を全部取得する。</summary>
        /// <returns>接続関係</returns>
        public override IEnumerable<WireElementLink> GetLinks()
        {
            // GetLinkCount is evaluated again on each pass. With a count of 1 this yields one
            // link, which is null if GetLink found no point.
            for (int idx = 0; idx < GetLinkCount(); idx++)
            {
                yield return GetLink(idx);
            }
        }
    }
}
