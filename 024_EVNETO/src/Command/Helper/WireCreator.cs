using EVNETO.PageObject;
using System;
using System.Collections.Generic;

namespace EVNETO.Command.Helper
{
   // 接栓図軸における、接続情報を管理するインターフェイス
   public interface WireCreator
   {
      // 指定した線分の始点から途切れることのない一連の線分を返す
      // ★ 途切れをどのように判定するかは、実装依存
      IList<WireElement> GetWire(WireElement start);

      // 指定した線分の始点から途切れることのない一連の線分を探し、その線分に対して指定した処理を実行する。
      void SearchWire(WireElement start, Func<WireElement, bool> proc);
   }
}
