/*
 * Assigns a wire number to a connected run of wires, taking the number from a terminal that
 * carries an address. The public entry point looks for such a terminal at either end of a segment,
 * checking first the end that comes first in the page's number order. The private overload then
 * works inside one page transaction: it picks a start segment, collects the wires related to it,
 * creates a single WireNoSymbol holding the terminal address and links every related wire to it.
 * The selection filter given to the constructor limits both the trim tool's cross-point search and
 * the wire collection.
 */
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 配置済みのセグメントを編集するためのユーティリティクラスです。
    /// </summary>
    public class SegmentEditor
    {
        #region フィールド
        /// <summary>ページ情報</summary>
        private readonly EVNETO.ProjectObject.PageNode _pageInfo;
        /// <summary>更新、締結対象となるオブジェクトの絞り込み用セレクションフィルター</summary>
        private readonly IEnumerable<TypedValue> _filterValues;
        /// <summary>世活を切る対象を選択するとき絞り込みを掛けるツール</summary>
        private readonly SegmentTrimTool _trimTool;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pageInfo">ページ情報</param>
        /// <param name="filterValues">セレクションフィルター</param>
        public SegmentEditor(ProjectObject.PageNode pageInfo, IEnumerable<TypedValue> filterValues)
        {
            _pageInfo = pageInfo;
            _filterValues = filterValues;
            // The same filter values drive the trim tool's symbol search here and
            // EditorWireCreator later, so both work on the same kinds of objects.
            _trimTool = new SegmentTrimTool(new SelectionFilter(_filterValues.ToArray()));
        }

        /// <summary>
        /// 起点座標に端子アドレスを持った端子があるかチェックして線番付与を実施します。
        /// </summary>
        /// <param name="editor">Editorクラスのインスタンス</param>
        /// <param name="segment">端点を調べるセグメント</param>
        /// <param name="useInputSegment">入力指定セグメントを起点として線番付与を行うか</param>
        /// <returns>線番付与する場所を見つけて線番付与を行ったか</returns>
        public bool SetWireNoByTerminalAddress(Editor editor, PageObject.Segment segment, bool useInputSegment = false)
        {
            Point3d outPoint;

            // Both end points are offered; if neither has a terminal with a non-empty address,
            // nothing is changed and false is returned.
            PageObject.Terminal term = this.GetTerminalAddress(segment.GetFromPoint(), segment.GetToPoint(), out outPoint);
            if (term == null) return false;

            // With useInputSegment false, the start segment is looked up again from the terminal
            // point; with true, the given segment itself is the start segment.
            return this.SetWireNoByTerminalAddress(editor, term, outPoint, useInputSegment ? segment : null);
        }

        /// <summary>
        ///   端子アドレスからの線番付与
        /// </summary>
        /// <param name="editor">Editorクラスのインスタンス</param>
        /// <param name="term">起点にした端子</param>
        /// <param name="termPoint">起点にした端子の座標</param>
        /// <returns>線番付与する場所を見つけて線番付与が行われた場合のみ <c>true</c></returns>
        private bool SetWireNoByTerminalAddress(Editor editor, PageObject.Terminal term, Point3d termPoint,
            PageObject.Segment inputSegment)
        {
            SystemManager.Instance.LOGGER.Info("端子アドレスを持つ端子からの自動線番付与処理 -- 開始");
            // The whole change runs in one page transaction, and the lambda's true or false
            // becomes returnValue, which selects the closing log message.
            var returnValue =
                PageTransactionManager.GetForCurrentPage(_pageInfo)
                .Execute((tran, db, pageNodeId) =>
                {
                      var startSeg = inputSegment;

                      if (startSeg == null)
                      {
                          // 端子に関連づけられたセグメントの取得
                          var factory = new PageObject.PageObjectFactory(tran, db, pageNodeId);
                          // Symbols crossing the terminal point within the global point tolerance
                          // are scanned; the first one the factory resolves to a Segment becomes
                          // the start segment, and other symbol kinds are skipped.
                          var crossPoints = _trimTool.GetCrossPointSymbol(termPoint, null, Tolerance.Global.EqualPoint);
                          foreach (ObjectId symbolId in crossPoints)
                          {
                              startSeg = factory.GetWireElement(symbolId) as PageObject.Segment;
                              if (startSeg is not null)
                              {
                                  break;
                              }
                          }
                      }

                      if (startSeg == null)
                      {
                          SystemManager.Instance.LOGGER.Warn("線番からの端子アドレス付与：起点となるセグメントが見つかりませんでした。処理終了");
                          return false;
                      }

                      SystemManager.Instance.LOGGER.InfoFormat("自動線番付与処理 : 起点セグメント handle={0}", startSeg.Handle);
                      // 関連するセグメント・シンボルの取得
                      var relatedWires = new EditorWireCreator(tran, db, editor, pageNodeId, _filterValues).GetWire(startSeg);

                      // 線番の作成
                      var styleWireNo = _pageInfo.StyleLineNumber;
                      // Position is set to 1 on the page's line number style before the symbol is
                      // created from it.
                      styleWireNo.Position = 1;

                      SystemManager.Instance.LOGGER.InfoFormat("自動線番付与処理 : 線番オブジェクト生成 wireNo={0}", term.Address);
                      // 線自体に関連づけ、シンボル(WireNoSymbol)の作成
                      var isHorizontal = MathUtility.IsHorizontalAngle(startSeg.GetAngle());
                      // The label is placed at the start segment's midpoint, and its orientation
                      // follows that segment's angle.
                      var wireNo = WireNoSymbol.CreateSymbol(tran, db, editor.CurrentUserCoordinateSystem, startSeg.GetMidPoint(), startSeg, isHorizontal, styleWireNo);
                      wireNo.SetExplicitWireNo(term.Address);
                      wireNo.AppSave(tran, db);
                      // Each related wire is moved onto the new symbol. A segment that was the
                      // primary holder of a different wire number symbol has that old symbol
                      // deleted, so the run keeps one label; every segment's primary flag is
                      // cleared here.
                      foreach (var wire in relatedWires)
                      {
                          if (wire is PageObject.Segment)
                          {
                              var seg = wire as PageObject.Segment;
                              var oldWireNo = seg.GetWireNoSymbol(tran, db);
                              if (oldWireNo != null && oldWireNo != wireNo && seg.IsWireNoPrimary)
                              {
                                  oldWireNo.Delete();
                                  oldWireNo.AppSave(tran, db);
                              }
                              seg.IsWireNoPrimary = false;
                          }

                          wire.SetWireNoSymbol(tran, db, wireNo);
                          (wire as Common.Symbol.Symbol).AppSave(tran, db);
                      }
                      (startSeg.IsWireNoPrimary) = true;
                      // The start segment is marked primary after the loop, because the loop
                      // clears the flag on every related segment and the start segment may be
                      // among them.
                      startSeg.AppSave(tran, db);
                      return true;
                });

            if (returnValue)
            {
                SystemManager.Instance.LOGGER.Info("端子アドレスを持つ端子からの自動線番付与処理 -- 終了");
            }
            else
            {
                SystemManager.Instance.LOGGER.Error("端子アドレスからの線番付与時のエラー、処理中断");
            }
            return returnValue;
        }

        /// <summary>
        ///   与えられた位置情報からどこかに端子アドレスがないか取得する
        /// </summary>
        /// <param name="startPos">図面の基準点から起点文の座標</param>
        /// <param name="endPos">図面の基準点から終点の座標</param>
        /// <param name="terminalPoint">端子が置いてある座標のアウトプットパラメーター</param>
        /// <returns>端子シンボル(<c>CircuitSymbol</c>)</returns>
        private PageObject.Terminal GetTerminalAddress(Point3d? startPos, Point3d? endPos, out Point3d terminalPoint)
        {
            Point3d? outTerminalPoint;
            terminalPoint = default;
            // Null end points are dropped; with none left, the method returns null and
            // terminalPoint stays default.
            List<Point3d> endPoints = new List<Point3d>();
            if (startPos.HasValue) endPoints.Add(startPos.Value);
            if (endPos.HasValue) endPoints.Add(endPos.Value);

            if (endPoints.Count() == 0)
            {
                return null;
            }

            // Two end points are sorted by the page's number order (0 when there is no page info),
            // so the end that comes first in that order is tried first and wins if both have
            // addressed terminals.
            if (1 < endPoints.Count())
            {
                var order = _pageInfo != null ? _pageInfo.StyleType.NumberOrder : 0;
                var orderEnum = PageObject.OrderInPageExt.ToEnum(order);
                endPoints.Sort((Point3d src, Point3d dst) =>
                {
                    return PageObject.OrderInPageExt.CompareOrder(orderEnum, src, dst);
                });
            }

            Terminal term = null;
            outTerminalPoint = default;
            // A read transaction walks the ordered points and keeps the first terminal with a
            // non-empty Address. The lambda returns true either way, so the result leaves through
            // term and outTerminalPoint.
            PageTransactionManager.GetForCurrentPage(_pageInfo)
            .ReadThrowOnError((tran, db, pageNodeId) =>
            {
                foreach (Point3d pos in endPoints)
                {
                    var terminal = this.GetTerminal(tran, db, pos);
                    if (terminal != null && !string.IsNullOrEmpty(terminal.Address))
                    {
                        outTerminalPoint = pos;
                        term = terminal;
                        return true;
                    }
                }

                return true;
            });
            // terminalPoint is set only when a terminal was found; otherwise it keeps the default
            // point.
            if (outTerminalPoint.HasValue)
            {
                terminalPoint = outTerminalPoint.Value;
            }
            return term;
        }

        /// <summary>
        ///   指定座標にundefined を持った端子シンボルを置いてあるかを検出する
        /// </summary>
        /// <param name="pos">検出したい座標</param>
        /// <returns>
        ///   <paramref name="pos"/> に端子シンボルがおいてあり、その端子シンボルが undefined な端子シンボルだった場合、端子シンボル(<c>CircuitSymbol</c>)
        /// </returns>
        private PageObject.Terminal GetTerminal(Transaction tran, Database db, Point3d pos)
        {
            var factory = new PageObject.PageObjectFactory(tran, db, _pageInfo.Id.Id);

            // 端子に関連づけられたシンボルの取得
            IEnumerable<ObjectId> crossPoints = _trimTool.GetCrossPointSymbol(pos, null, Tolerance.Global.EqualPoint);

            // Returns the first circuit symbol at pos that has a terminal there, whatever its
            // address; the caller filters on Address, and other symbol kinds are ignored.
            foreach (ObjectId ent in crossPoints)
            {
                PageObject.CircuitSymbol circuitSymbol = factory.GetPageSymbol(ent) as PageObject.CircuitSymbol;
                if (circuitSymbol != null)
                {
                    PageObject.Terminal terminal = circuitSymbol.GetTerminalAtPoint(pos);
                    if (terminal != null)
                    {
                        return terminal;
                    }
                }
            }

            return null;
        }
    }
}
