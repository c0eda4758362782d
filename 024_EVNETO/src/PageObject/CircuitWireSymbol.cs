/*
 * A circuit symbol that also acts as a wire element. Its connection points, in the order the point
 * collection yields them, form links that all start at the first point. The symbol keeps a
 * reference to a wire number symbol by handle, and only that handle goes into the extended data.
 * On AppLoad it loads the referenced symbol and copies the symbol's wire number into _wireNo; when
 * the handle is empty or no longer loads, both the handle and the number are cleared. The group
 * type is Group, so SetPrimary inherited from CircuitSymbol always refuses.
 */
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;

namespace EVNETO.PageObject
{

    /// <summary>
    /// 回路シンボルの配線要素
    /// </summary>
    public class CircuitWireSymbol : CircuitSymbol, WireElement
    {

        /// <summary>配線番号</summary>
        protected string _wireNo;

        /// <summary>配線番号シンボルのハンドル</summary>
        protected string _wireNoSymbolHandle;



        #region 「CircuitSymbol」実装

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        /// <param name="pageNodeId">ページノードID</param>
        public CircuitWireSymbol(string handle, long pageNodeId)
            : base(handle, pageNodeId)
        {
            this.InitCircuitWireSymbol();
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objId">オブジェクトID</param>
        /// <param name="pageNodeId">ページノードID</param>
        public CircuitWireSymbol(ObjectId objId, long pageNodeId)
            : base(objId, pageNodeId)
        {
            this.InitCircuitWireSymbol();
        }


        /// <summary>
        /// 図記号群が配線か。
        /// </summary>
        /// <returns>図記号群が配線かの真偽</returns>
        public override bool IsWireElement()
        {
            return true;
        }


        #region 「Symbol」実装
        public override bool AppLoad(Transaction tran, Database db)
        {
            // GetWireNoSymbol below reads _wireNoSymbolHandle, so the base load has to run before
            // it.
            if (!base.AppLoad(tran, db))
            {
                return false;
            }

            // 配線番号シンボルに対する参照
            this.SetWireNoSymbol(tran, db, this.GetWireNoSymbol(tran, db));

            return true;
        }
        #endregion
        #endregion




        /// <summary>
        /// 初期化
        /// </summary>
        private void InitCircuitWireSymbol()
        {
            // Until AppLoad resolves them, the wire number and the symbol handle are null.
            this._wireNo = null;
            this._wireNoSymbolHandle = null;
            // Overrides the Primary default set by the base initialization; SetPrimary rejects
            // Group, so this symbol cannot be switched to Primary or Secondary.
            this.symbolGroupType = SymbolGroupType.Group;
        }



        #region 「WireElement」実装

        /// <summary>
        /// WireElementの実体を返す
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <returns>WireElement期待のシンボル</returns>
        public Symbol GetSymbol(Transaction tran, Database db)
        {
            // This symbol is itself the wire element, so no lookup is needed.
            return this;
        }


        /// <summary>
        /// 信号コードを取得する
        /// </summary>
        /// <returns>配線記号の信号コード</returns>
        public virtual string GetSignalCode()
        {
            // The base returns no signal code; subclasses may override this.
            return null;
        }


        /// <summary>
        /// この配線要素を構成する線分素の数を取得する
        /// </summary>
        /// <returns>配線要素に含まれる接線分素の数</returns>
        public virtual int GetLinkCount()
        {
            // One link fewer than the number of points, clamped at zero; e.g. 3 points give 2, and
            // 0 or 1 point give 0.
            var count = this._points.GetAllPointCount() - 1;
            return (0 >= count) ? 0 : count;
        }


        /// <summary>
        /// 指定したインデックスの位置にある配線要素を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>配線要素</returns>
        public virtual WireElementLink GetLink(int index)
        {
            var iter = this._points.GetAllConnectPoint(this.GetPosition()).GetEnumerator();
            if (!iter.MoveNext())
            {
                return null;
            }
            // The first point is the start of every link.
            var first = iter.Current;

            // The loop advances index + 1 times, landing on point index + 1; e.g. with points P0,
            // P1, P2, index 1 gives the link P0 to P2.
            for (var i = 0; i <= index; i++)
            {
                if (!iter.MoveNext())
                {
                    // An index past the last link returns null.
                    return null;
                }
            }

            return new WireElementLinkImpl(first, iter.Current, index);
        }


        /// <summary>
        /// この配線要素を構成する線分素を列挙する
        /// </summary>
        /// <returns>配線接続を構成する線分素</returns>
        public virtual IEnumerable<WireElementLink> GetLinks()
        {
            var points = this._points.GetAllConnectPoint(this.GetPosition());
            var links = new List<WireElementLink>();
            Point3d? first = null;
            var index = 0;
            foreach (var connectPoint in points)
            {
                if (!first.HasValue)
                {
                    first = connectPoint;
                    continue;
                }
                // Each later point is linked to the first point, not to the previous one; P0, P1,
                // P2 give (P0,P1,0) and (P0,P2,1), matching GetLink.
                links.Add(new WireElementLinkImpl(first.Value, connectPoint, index++));
            }
            return links;
        }


        /// <summary>
        /// 配線番号を外部から指定する 
        /// </summary>
        /// <param name="wireNo">配線番号</param>
        public void SetWireNo(string wireNo)
        {
            // Changes only the cached number; the linked symbol handle is left as it is.
            this._wireNo = wireNo;
        }

        /// <summary>
        /// 配線シンボルにリンクする配線番号シンボルを外部から指定する
        /// </summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="wireNoSymbol">配線番号シンボル</param>
        public void SetWireNoSymbol(Transaction tr, Database db, WireNoSymbol wireNoSymbol)
        {
            if (null == wireNoSymbol)
            {
                // A null symbol clears both the handle and the number.
                this._wireNoSymbolHandle = null;
                this.SetWireNo(null);
                return;
            }

            this._wireNoSymbolHandle = wireNoSymbol.Handle;
            // The number is read from the symbol at this moment; later changes to that symbol show
            // only after this is called again, for example by AppLoad.
            this.SetWireNo(wireNoSymbol.GetWireNo(db));
        }


        /// <summary>
        /// 配線番号を取得する
        /// </summary>
        /// <returns>配線番号</returns>
        public string GetWireNo()
        {
            return this._wireNo;
        }


        /// <summary>
        /// 配線番号シンボルを取得する
        /// </summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <returns>配線番号シンボル (null:参照先なし)</returns>
        public WireNoSymbol GetWireNoSymbol(Transaction tr, Database db)
        {
            SystemManager.Instance.LOGGER.Info("配線から参照先の配線番号シンボルを取得開始");

            // 配線番号シンボルのハンドルが設定されていない場合は処理を進めず、null を返却する
            if (string.IsNullOrEmpty(this._wireNoSymbolHandle))
            {
                SystemManager.Instance.LOGGER.Info("配線から参照先の配線番号シンボルを取得完了");
                // No handle means no reference, so nothing is loaded.
                return null;
            }

            // A symbol whose handle no longer loads is treated as having no reference.
            var wireNoSymbol = new WireNoSymbol(this._wireNoSymbolHandle);
            // A failed load returns null but leaves _wireNoSymbolHandle unchanged; only AppLoad,
            // through SetWireNoSymbol, clears it.
            if (!wireNoSymbol.AppLoad(tr, db))
            {
                SystemManager.Instance.LOGGER.Info("配線から参照先の配線番号シンボルを取得完了");
                return null;
            }

            SystemManager.Instance.LOGGER.Info("配線から参照先の配線番号シンボルを取得完了");
            return wireNoSymbol;
        }


        /// <summary>
        /// 配線番号シンボルのシンボルハンドルを取得する
        /// </summary>
        /// <returns>配線番号シンボルのシンボルハンドル</returns>
        public string GetWireNoSymbolHandle()
        {
            return this._wireNoSymbolHandle;
        }


        /// <summary>
        /// 配線のバウンドを取得する。
        /// </summary>
        /// <returns>配線要素のバウンド</returns>
        public Extents3d GetWireBounds()
        {
            // The same absolute bounding box as GetConnectBound without a buffer.
            return this._points.GetBound(this.GetPosition());
        }
        #endregion

        protected override void SetXData(PageSymbolXDataIO xData)
        {
            base.SetXData(xData);

            // Only the handle comes from the extended data; the wire number is resolved later in
            // AppLoad.
            this._wireNoSymbolHandle = xData.GetWireNoSymbolHandle();
        }

        public override PageSymbolXDataIO GetXData()
        {
            var xData = base.GetXData();

            // The wire number itself is not written; it is always derived from the referenced
            // symbol.
            xData.SetWireNoSymbolHandle(this._wireNoSymbolHandle);

            return xData;
        }
    }
}
