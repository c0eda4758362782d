/*
 * Moves one device symbol by the preview matrix and saves it, without touching any wires. It
 * returns false only when the save fails.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using EVNETO.Common.EVNETOApp;
using EVNETO.ProjectObject;
using EVNETO.PageObject;

namespace EVNETO.Command.Helper
{
  #region DeviceSymbolMoveExecutor（機器シンボル移動実行）
  /// <summary>
  /// 機器シンボルMove実行
  /// </summary>
  public class DeviceSymbolMoveExecutor : MoveExecutor
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="symbol">シンボル</param>
    /// <param name="trimer">鉛線トリマー。null可</param>
    public DeviceSymbolMoveExecutor(DeviceSymbol symbol, SegmentTrimTool trimer) : base(trimer)
    {
      base.symbol = symbol;
    }

    /// <summary>
    /// 実装固有の移動実行×１シンボル実施
    /// </summary>
    protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
    {
      SystemManager.Instance.LOGGER.Info("Start");

      var symbol = this.symbol as DeviceSymbol;

      //移動
      var pos = symbol.GetPosition().TransformBy(this.PreviewMatrix);
      // The matrix is reduced to one displacement vector of the insertion point. For example, a
      // displacement of (5,0) applied at (10,10) gives (15,10) − (10,10) = (5,0).
      symbol.Move(tr, db, pos - symbol.GetPosition());

      //DB保存
      if (!symbol.AppSave(tr, db))
      {
        SystemManager.Instance.LOGGER.Info("End false");
        return false;
      }

      SystemManager.Instance.LOGGER.Info("End true");
      return true;
    }

  }
  #endregion
}
