/*
 * Picks, among wire elements on one page that carry a given wire number symbol handle, the first
 * whose symbol is a Segment flagged IsWireNoPrimary, or null when none matches.
 */
using Itjp.Ijcad.DatabaseServices;
using System.Linq;
using System.Collections.Generic;
using EVNETO.PageObject;

namespace EVNETO.Command.Helper
{
  /// <summary>
  /// 回路シンボルコマンド用補助
  /// </summary>
  public class PageWireUtils
  {
    /// <summary>
    /// 同じ図面中の同じワイヤ番号を持つシンボル群領域を含む、プライマリと判定したセグメントを返す
    /// </summary>
    /// <param name="tran">トランザクション</param>
    /// <param name="db">データベース</param>
    /// <param name="pageNodeId">図面ID</param>
    /// <param name="elems">ワイヤ要素一覧</param>
    /// <param name="wireNoHandle">ワイヤ記号ハンドル（文字列表記）</param>
    /// <returns>同じ図面中の同じワイヤ番号を持つシンボル群領域を含む、プライマリと判定したセグメント</returns>
    public static EVNETO.PageObject.Segment GetPrimarySegment(Transaction tran, Database db, long pageNodeId, IEnumerable<EVNETO.PageObject.WireElement> elems, string wireNoHandle)
    {
      // Evaluation is lazy: GetSymbol runs only for elements passing the page and handle filter,
      // and stops at the first primary segment.
      return elems.Where(elem => elem.PageNodeId == pageNodeId && elem.GetWireNoSymbolHandle() == wireNoHandle)
                  .Select(elem => elem.GetSymbol(tran, db))
                  .OfType<EVNETO.PageObject.Segment>()
                  .FirstOrDefault(seg => seg != null && seg.IsWireNoPrimary);
    }
  }
}
