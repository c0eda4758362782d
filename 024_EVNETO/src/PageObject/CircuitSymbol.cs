/*
 * A device symbol on a circuit page. It extends PageSymbol and reports itself as a circuit symbol
 * and a device, but not a wire. After the base load, LoadCircuitSymbol scans the block attributes:
 * TERMINAL tags are grouped into Terminal objects ordered by tag, and POINT tags become
 * ConnectionPoints stored relative to the symbol position. The geometry queries convert between
 * these relative offsets and absolute coordinates with Position or GetPosition. The extended data
 * adds the terminal flag, configurable flag, contact table handle, contact type, location in/out
 * and location handle. _terminals and _points stay null until AppLoad succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{

    /// <summary>
    /// 回路シンボル
    /// </summary>
    public class CircuitSymbol : PageSymbol
    {
        /// <summary>端子定義</summary>
        protected IList<Terminal> _terminals;

        /// <summary>位置情報</summary>
        protected ConnectionPointCollection _points;

        /// <summary>接点データ</summary>
        public bool IsTerminal { get; protected set; }
        /// <summary>設定書作成要</summary>
        public bool IsPrimaryConfigurable { get; protected set; }
        /// <summary>接点の種別</summary>
        public ContactType Contact { get; protected set; }
        /// <summary>接点データハンドル</summary>
        public String TableHandle { get; set; }
        /// <summary>現儲盤配置データ:内外区分</summary>
        public LocationInOut LocationBoxInOut { get; set; }
        /// <summary>現儲盤配置データ:参照先データハンドル</summary>
        public String LocationHandle { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        /// <param name="pageNodeId">ページノードID</param>
        public CircuitSymbol(String handle, long pageNodeId)
            : base(handle, pageNodeId)
        {
            // Sets the defaults after the base constructor has run.
            this.InitCircuitSymbol();
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objId">オブジェクトID</param>
        /// <param name="pageNodeId">ページノードID</param>
        public CircuitSymbol(ObjectId objId, long pageNodeId)
            : base(objId, pageNodeId)
        {
            this.InitCircuitSymbol();
        }

        /// <summary>
        /// Both constructors call this, so the group type starts as Primary and Contact as NULL
        /// until extended data overwrites them.
        /// </summary>
        private void InitCircuitSymbol()
        {
            // Subclasses may replace this default in their own initialization; e.g.
            // CircuitWireSymbol sets Group.
            this.symbolGroupType = SymbolGroupType.Primary;
            this.Contact = ContactType.NULL;
        }


        /// <summary>
        /// 図記号か
        /// </summary>
        /// <returns>回路記号かの真偽</returns>
        public override bool IsCircuitSymbol()
        {
            return true;
        }

        /// <summary>
        /// 図記号群がデバイスか。
        /// </summary>
        /// <returns>図記号群がデバイスかの真偽</returns>
        public override bool IsDevice()
        {
            return true;
        }

        /// <summary>
        /// 図記号群が配線か。
        /// </summary>
        /// <returns>図記号群が配線かの真偽</returns>
        public override bool IsWireElement()
        {
            return false;
        }


        /// <summary>
        /// 設定書作成の真偽を切り替える
        /// </summary>
        /// <param name="isPrimary">true:作成対象 false:作成対象外</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        public bool SetPrimary(bool isPrimary)
        {
            // A symbol whose extended data does not mark it configurable can never be switched.
            if (!this.IsPrimaryConfigurable)
            {
                return false;
            }

            // NULL and Group types are never switched, so only Primary and Secondary toggle
            // between each other.
            if (this.symbolGroupType == SymbolGroupType.NULL ||
                this.symbolGroupType == SymbolGroupType.Group)
            {
                return false;
            }

            // 設定を切り替える
            this.symbolGroupType = isPrimary ? SymbolGroupType.Primary : SymbolGroupType.Secondary;

            return true;
        }




        #region 「Symbol」実装

        public override bool AppLoad(Transaction tran, Database db)
        {
            // When the base load fails, terminals and points are not read and stay as they were.
            if (!base.AppLoad(tran, db))
            {
                return false;
            }

            // 回路記号として読み込み
            this.LoadCircuitSymbol(tran, db);

            return true;
        }


        protected override void SetXData(PageSymbolXDataIO xData)
        {
            // The base fields are read first, then the circuit-specific values are taken from the
            // same extended data.
            base.SetXData(xData);

            this.IsTerminal = xData.IsTerminal();
            this.IsPrimaryConfigurable = xData.IsPrimaryConfigurable();
            this.TableHandle = xData.GetTableHandle();
            this.Contact = xData.GetContact();
            this.LocationBoxInOut = xData.GetLocationInOut();
            this.LocationHandle = xData.GetLocationHandle();
        }

        public override PageSymbolXDataIO GetXData()
        {
            var xData = base.GetXData();

            xData.SetTerminal(this.IsTerminal);
            // A null table handle is written as an empty string, which HasContactTable reads back
            // as no table.
            xData.SetTableHandle(this.TableHandle ?? "");
            xData.SetPrimaryConfigurable(this.IsPrimaryConfigurable);
            xData.SetContact(this.Contact);
            xData.SetLocationInOut(this.LocationBoxInOut);
            // Unlike the table handle, the location handle is passed through unchanged, even when
            // it is null.
            xData.SetLocationHandle(this.LocationHandle);

            return xData;
        }

        #endregion


        #region 「回路シンボル固有」実装
        /// <summary>
        /// 接点データを持つか
        /// </summary>
        /// <returns>接点データの有無</returns>
        public bool HasContactTable()
        {
            // An empty or whitespace-only handle also counts as having no contact table.
            return !string.IsNullOrWhiteSpace(this.TableHandle);
        }

        /// <summary>
        /// 端子の数を取得する
        /// </summary>
        /// <returns>端子の数</returns>
        public int GetTerminalCount()
        {
            // _terminals is null before a successful load, so calling this earlier throws.
            return _terminals.Count;
        }

        /// <summary>
        /// 端子の情報を取得する
        /// </summary>
        /// <param name="index">インデックス(0～) (属性キーではない；ボルト数＝インデックスとは限らない)</param>
        /// <returns>端子データ</returns>
        public Terminal GetTerminal(int index)
        {
            // The index is the position in the list, which is ordered by attribute tag, and not
            // the terminal number parsed from the tag.
            return _terminals[index];
        }


        /// <summary>
        /// 指定位置にある端子を返却する
        /// </summary>
        /// <param name="pos">点座標</param>
        /// <returns>端子</returns>
        public Terminal GetTerminalAtPoint(Point3d pos)
        {
            // With no terminals the method returns null even when connection points exist.
            if (0 >= this.GetTerminalCount())
            {
                return null;
            }
            foreach (var index in _points.GetAllIndexes())
            {
                foreach (var point in _points.GetAt(index).Values)
                {
                    // Each stored offset is made absolute and compared with the given point using
                    // the default tolerance of IsEqualTo.
                    if (!pos.IsEqualTo(point.GetPoint(this.GetPosition())))
                    {
                        continue;
                    }
                    foreach (var terminal in _terminals)
                    {
                        // A point matches a terminal only through equal indexes; e.g. a POINT02
                        // tag at the given position returns the terminal parsed from TERMINAL02.
                        if (terminal.Index == index)
                        {
                            return terminal;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 指定端子の接続点を取得する
        /// </summary>
        /// <returns>接続点</returns>
        public IDictionary<Direction, ConnectionPoint> GetConnectionPoints(int index)
        {
            return _points.GetAt(index);
        }

        /// <summary>
        /// 指定端子・方向の接続点を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="dir">方向</param>
        /// <returns>接続点（端子に対しての相対座標）</returns>
        public ConnectionPoint GetConnectionPoint(int index, Direction dir)
        {
            return _points.GetAt(index, dir);
        }

        /// <summary>
        /// 水平位置のペアを返却する
        /// </summary>
        /// <param name="y">Ｙ座標</param>
        /// <returns>水平位置のペア</returns>
        public ConnectionPointPair GetHorizontalConnectionPoints(double y)
        {
            // The absolute Y is made relative by subtracting the symbol's Y, because the stored
            // points are relative.
            return _points.GetNearestHorizontalPair(y - Position.Y);
        }

        /// <summary>
        /// 垂直位置のペアを返却する
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <returns>垂直位置のペア</returns>
        public ConnectionPointPair GetVerticalConnectionPoints(double x)
        {
            // Same conversion as the horizontal case, on the X axis.
            return _points.GetNearestVerticalPair(x - Position.X);
        }


        /// <summary>
        /// 回路記号データを読み込む
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        protected virtual void LoadCircuitSymbol(Transaction tran, Database db)
        {
            // 初期化
            this._terminals = new List<Terminal>();
            // Both collections are rebuilt on every load, so attributes removed from the block
            // disappear from them.
            this._points = new ConnectionPointCollection();

            // 端子の番号別にまとめるための辞書
            var sortedDict = new SortedDictionary<string, Terminal>();
            foreach (var attribute in this.GetAttributeList(tran, db))
            {
                // TERMINAL?Xは端子情報
                // POINT??Xは接続点情報
                var tag = attribute.Tag;
                // Attributes with any other tag are ignored.
                if (tag.StartsWith("TERMINAL") || tag.StartsWith("POINT"))
                {
                    // 端子情報
                    if (Terminal.IsAttributeKey(tag))
                    {
                        // Tags that share the same leading AttributeKeyBaseLength characters feed
                        // the same Terminal object.
                        var baseKey = tag.Substring(0, Terminal.AttributeKeyBaseLength);
                        if (!sortedDict.ContainsKey(baseKey))
                        {
                            // The two characters after TERMINAL become the terminal index; e.g. a
                            // tag starting "TERMINAL03" gives 3. int.Parse throws when they are
                            // not digits.
                            var index = int.Parse(tag.Substring("TERMINAL".Length, 2));
                            sortedDict.Add(baseKey, new Terminal(index));
                        }
                        var terminal = sortedDict[baseKey];

                        // 端子の添字
                        if (tag == baseKey + "ADDR")
                        {
                            // 図記号が記載していた端子情報に反映
                            terminal.Address = attribute.TextString;
                        }

                        // 端子の説明
                        if (tag == baseKey + "DESC")
                        {
                            // 図記号が記載していた端子情報に反映
                            terminal.Description = attribute.TextString;
                        }

                        // Skips the connection-point test, because a terminal tag also begins with
                        // one of the checked prefixes.
                        continue;
                    }

                    // 接続点情報
                    if (ConnectionPoint.IsAttributeKey(tag))
                    {
                        // For non-default alignment the alignment point is taken as the
                        // attribute's location; subtracting the symbol position stores the offset
                        // relative to the origin.
                        var position =
                            (attribute.IsDefaultAlignment ?
                                attribute.Position :
                                attribute.AlignmentPoint) - this.Position;
                        var point = ConnectionPoint.CreateFromAttribute(tag, position);
                        this._points.Append(point);
                    }
                }
            }

            // SortedDictionary orders by base key, and two-digit numbering keeps that order
            // numeric, e.g. TERMINAL02 before TERMINAL10.
            this._terminals = sortedDict.Values.ToList();
        }


        /// <summary>
        /// この回路記号への接続にスナップするバウンドを取得する
        /// </summary>
        /// <param name="buffer">バッファ (>0:バウンドを拡げる / 0以下:バウンドは接続点と一致)</param>
        /// <returns>座標情報の情報</returns>
        public Extents3d GetConnectBound(double buffer = 0.0)
        {
            // The box of all connection points in absolute coordinates.
            var bounds = this._points.GetBound(Position);
            if (0 < buffer)
            {
                // One positive and one negative expansion grow the box on both sides in X and Y
                // only; e.g. buffer 2 turns (0,0)-(10,4) into (-2,-2)-(12,6).
                bounds.ExpandBy(new Vector3d(buffer, buffer, 0.0));
                bounds.ExpandBy(new Vector3d(-buffer, -buffer, 0.0));
            }
            return bounds;
        }


        /// <summary>
        /// すべての接続点を取得する
        /// </summary>
        /// <returns>接続点一覧</returns>
        public IEnumerable<Point3d> GetAllConnectionPoint()
        {
            return this._points.GetAllConnectPoint(this.GetPosition());
        }


        /// <summary>
        /// 定義された接続点インデックスの一覧を取得する
        /// </summary>
        /// <returns>接続点のインデックス</returns>
        public ICollection<int> GetConnectionPointIndexes()
        {
            return this._points.GetAllIndexes();
        }


        /// <summary>
        /// 指定した位置から指定した距離範囲内にあるもっとも近い接続点を求める
        /// </summary>
        /// <param name="pos">位置</param>
        /// <param name="dist">距離</param>
        /// <returns>接続点 (null:距離範囲内に該当するシンボルが存在しない)</returns>
        public Point3d? GetNearestConnectionPoint(Point3d pos, double dist)
        {
            // The search starts at dist, so only points strictly closer than dist qualify; a point
            // exactly at dist is not returned.
            var nearest = dist;
            Point3d? target = null;
            foreach (var connectPoint in this._points.GetAllConnectPoint(this.GetPosition()))
            {
                var distance = pos.DistanceTo(connectPoint);
                if (!(distance < nearest))
                {
                    continue;
                }
                target = connectPoint;
                nearest = distance;
            }
            // Null when no connection point lies within the distance.
            return target;
        }
        #endregion
    }
}
