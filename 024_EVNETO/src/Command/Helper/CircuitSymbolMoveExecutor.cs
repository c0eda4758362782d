/*
 * Moves one circuit symbol by the preview matrix and repairs the wiring around it. Segments
 * connected at the old position are gathered first, then the symbol is moved and the real offset
 * is measured. Connected symbols chosen by ScootMoveSegment are shifted by that offset, and the
 * remaining original segments are bridged back together. If the symbol's connect bound crosses
 * segments at the destination, the pins are fitted (possibly using a turned-block copy), crossed
 * segments are trimmed and the changes are gathered in ModifiedWireElements. Wire number symbols
 * are deleted at the end.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.ProjectObject;
using EVNETO.PageObject;
using System.Linq;
using System.Collections.Generic;

namespace EVNETO.Command.Helper
{

  #region CircuitSymbolMoveExecutor（回路シンボル移動実行）
  /// <summary>
  /// 回路シンボルMove実行
  /// </summary>
  public class CircuitSymbolMoveExecutor : MoveExecutor
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="symbol">シンボル</param>
    /// <param name="trimer">鉛線トリマー。null可</param>
    public CircuitSymbolMoveExecutor(CircuitSymbol symbol, SegmentTrimTool trimer) : base(trimer)
    {
      // Stored in the base field so that ExecuteImpl can cast it back to CircuitSymbol.
      base.symbol = symbol;
    }

    /// <summary>
    /// 実装固有の移動実行×１シンボル実施
    /// </summary>
    protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
    {
      SystemManager.Instance.LOGGER.Info("Start");

      var symbol = this.symbol as CircuitSymbol;

      // The order of the next steps matters. Connected segments are read before the move so they
      // reflect the old position. The offset is taken as the position difference across
      // MoveCircuitSymbol rather than from the matrix. Crossing segments are then searched with
      // the bound after the move.
      PageNode pn = SystemManager.Instance.ProjectTreeManager.CurrentPage();

      //既設接続セグメント取得
      var segments = this.trimTool.GetConnectionSegment(tr, db, pn.Id.Id, symbol, this.ssgetArea).ToArray();

      //移動量計算
      Point3d p = symbol.GetPosition();

      //CircuitSymbol移動
      MoveCircuitSymbol(tr, db, pn.Id.Id, symbol, PreviewMatrix);

      //移動量(完了後)
      Vector3d moveOffset = symbol.GetPosition() - p;

      //移動先の被接続セグメントを分割
      var cross = this.trimTool.GetCrossPointSymbol(symbol.GetConnectBound().MinPoint,
                              symbol.GetConnectBound().MaxPoint,
                              symbol.Handle,
                              this.areaLength).ToArray();

      //スクート
      List<ConnectSymbol> scootList = new List<ConnectSymbol>();
      // Each entry pairs a segment with a flag. ScootMoveSegment returns the connect symbols that
      // must follow the circuit symbol by the same offset.
      if (segments.Count() > 0)
      { // 既設接続セグメントあり

        // スクートあり
        SystemManager.Instance.LOGGER.Debug("スクート対象あり");
        // スクート移動１本ずつに処理
        scootList.AddRange(ScootMoveSegment(segments, moveOffset, symbol, true).ToArray());

        if (scootList.Count > 0)
        {
          //WireNoCloneSymbol一覧を取得して、被接続セグメントにセットする
          var conectSegments = scootList.OfType<ConnectSegment>();
          if (conectSegments.Any())
          {
            // The clone symbol list is fetched once and the same instance is assigned to every
            // connect segment.
            var ccs = WireNoUtils.GetAllWireNoCloneSymbols(tr, db, ed);
            foreach (var cnt in conectSegments)
            {
              cnt.AllWireNoCloneSymbols = ccs;
            }
          }

          //スクート実行
          SystemManager.Instance.LOGGER.Debug("スクート実行");
          // Scooted symbols get the same displacement as the circuit symbol. For example, a move
          // from (10,0) to (30,0) gives an offset of (20,0) for each of them.
          MoveConnectionSymbol(tr, db, scootList, Matrix3d.Displacement(moveOffset));
        }
      }

      //元セグメントを接続
      var elseSegments = new List<KeyValuePair<Segment, bool>>();
      // Segments whose handle matches a scooted ConnectSegment already moved with the symbol, so
      // only the others are bridged back together.
      foreach (var seg in segments)
      {
        // スクート対象のセグメントは接続（孤立）から外す
        if (!scootList.Any() || !scootList.Exists(con => ((ConnectSegment)con).Segment.Handle == seg.Key.Handle))
        {
          elseSegments.Add(seg);
        }
      }

      if (elseSegments.Any())
      {
        SystemManager.Instance.LOGGER.Debug("元セグメントの接続");

        //ユーザー座標
        var matrix = ed.CurrentUserCoordinateSystem;

        //フリー接続
        var bridge = this.BridgeSegments(tr,
                                    db,
                                    matrix,
                                    pn.StyleType.OrderInPage,
                                    elseSegments.Select(x => x.Key));
        // ModifiedWireElements is replaced only when bridging produced elements; otherwise its
        // earlier value stays.
        if (bridge != null && 0 < bridge.Count())
        {
          this.ModifiedWireElements = bridge;
        }
      }

      //移動先セグメント分割
      if (cross.Count() > 0)
      {
        SystemManager.Instance.LOGGER.Debug("移動先セグメントの分割");

        // Reports whether the symbol's pins can be placed on the crossing segments; trimming
        // happens only when this ends up true.
        var canPinPosition = this.trimTool.AdjustCircuitSymbolPosition(tr, db, pn.Id.Id, ed, symbol);
        CircuitSymbol tempSymbol = null;
        if (!canPinPosition)
        {
          //向き毎のシンボル名を配置するシンボルを使用するよう対応
          var circuitSymbolBlockName = SymbolEditTool.GetTurnedSymbolBlockName(symbol.GetBlockName(tr, db));
          if (circuitSymbolBlockName != null)
          {
            //反対の位置にぴったり配置出来るシンボルがあるかをチェック。
            var symbolFactory = new PageObjectFactory(tr, db, pn.Id.Id);
            // A copy built from the turned block name is placed at the symbol's position and
            // tested. If it fits, the two swap and the original becomes tempSymbol. If not, the
            // unused copy becomes tempSymbol, so either way one of them is deleted later.
            if (symbolFactory.CopyPageSymbol(ed.CurrentUserCoordinateSystem, circuitSymbolBlockName, symbol) is CircuitSymbol reverseSymbol)
            {
              //位置を戻す
              reverseSymbol.SetPosition(tr,db,symbol.GetPosition());
              canPinPosition = this.trimTool.AdjustCircuitSymbolPosition(tr, db, pn.Id.Id, ed, reverseSymbol);
              if (canPinPosition)
              {
                SystemManager.Instance.LOGGER.Info("変更した向きに対応するセグメント有り → 向きを変更したシンボルを使用");
                //向きを変更したシンボルを配置する
                tempSymbol = symbol;
                symbol = reverseSymbol;
              }
              else
              {
                tempSymbol = reverseSymbol;
              }
            }
          }
        }

        // When no position fits, nothing is trimmed and no trimmed segments are recorded.
        var trimedSegments = canPinPosition
          ? this.trimTool.TrimSegmentsByCircuitSymbol(
            tr,
            db,
            pn.Id.Id,
            ed,
            pn.StyleType.OrderInPage,
            symbol,
            false
          )
          : null;
        //DB保存
        if (trimedSegments != null && trimedSegments.Any())
        {
          foreach (var seg in trimedSegments)
          {
            seg.AppSave(tr, db);
          }

          //変更セグメント情報
          var ward = ModifiedWireElements != null
              ? new List<WireElement>(ModifiedWireElements)
              : new List<WireElement>();
          // A new list is built so trimmed segments are appended to the bridged ones instead of
          // replacing them.
          ward.AddRange(trimedSegments);
          ModifiedWireElements = ward;
        }

        //変更セグメント情報
        if (symbol is WireElement wireElement)
        {
          var ward = ModifiedWireElements != null
              ? new List<WireElement>(ModifiedWireElements)
              : new List<WireElement>();
          // The placed symbol itself is recorded when it is a wire element.
          ward.Add(wireElement);
          ModifiedWireElements = ward;
        }

        // Removes whichever symbol was not used: the original after a swap, or the rejected turned
        // copy.
        if (tempSymbol != null)
        {
          // 向きを変更したシンボルを配置した場合は、元シンボルを削除する
          tempSymbol.Delete();
          tempSymbol.AppSave(tr, db);
        }

      }

      //ワイヤ記号は削除
      MoveExecutor.DeleteWireNoSymbol(tr, db, ed);

      SystemManager.Instance.LOGGER.Info("End true");
      return true;
    }

  }
  #endregion
}
