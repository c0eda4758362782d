/*
 * Runs the symbol attribute-edit command on the current page. Each pass lets the user pick a
 * symbol, opens the matching attribute dialog and saves the result. Passes repeat until a pick
 * yields nothing, the dialog is cancelled, or a wire-number update returns an error. Before the
 * loop it takes snapshots of wire-number symbols, protected-layer coils and cabinet device
 * attributes. After the loop it evaluates those snapshots, so connected back-side pages, coil
 * contacts and cabinet links are refreshed once for all edits. The public static EditSymbol does
 * the per-symbol work; for WatariSymbol it wraps the page edit in a document transaction that is
 * committed or aborted depending on the wire-number update result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Cabinet;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.Common.Symbol;
using EVNETO.Common.Page;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Command.Cable;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.Command
{
  public class CmdEditSymbol : PageCommand
  {
    #region コマンド関数
    [CommandMethod("EVNETO", "EditSymbol", CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
    public override void OnCommand()
    {
      // Any exception from the loop or from the follow-up updates is logged as fatal and shown to
      // the user, and Exit in finally runs whether Init failed, the loop ended normally or an
      // exception was thrown.
      try
      {
        //基本クラス内のページ情報を実装
        if (!Init())
          return;

        // The trackers and the linker below are created before any edit so that their later
        // Evaluate and ExecuteUpdate calls can see what the editing loop changed; created after
        // the loop they would have nothing to compare against.
        Document doc = Application.DocumentManager.MdiActiveDocument;

        //表側図面で編集されるとマーカーシンボルが更新されてしまうので対策
        //線番シンボル用トラッカー
        var _watariTracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

        //コイルシンボル用トラッカー
        CoilSymbolTracker _coilSymbolTracker = null;
        //　保護層のコイル のみ
        _coilSymbolTracker = CoilSymbolTracker.GetTracker(CoilSymbolTracker.EXECUTE_TYPE.ET_CURRENTONLY);

        // Bound to the current work database path and the current page id; its ExecuteUpdate after
        // the loop applies the cabinet-side updates for all edits made in this command.
        var cabinetDeviceAttributeLinker = new DeviceAttributeLinker(
            SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path,
            _pageInfo.Id.Id);

        //コマンドを再実行するかどうか
        bool isContinue;
        // Each pass edits at most one picked symbol, and the loop repeats only while
        // InternalExecuteCommand returns true.
        do
        {
          isContinue = InternalExecuteCommand(doc);
          SystemManager.Instance.LOGGER.InfoFormat("シンボル属性編集コマンド実行 : 継続有無={0}", isContinue);

        } while (isContinue);


        //線番シンボル
        //カレント図面内の更新チェック
        var _watariModified = _watariTracker.Evaluate();
        // Evaluate gives null when no tracked wire-number symbol changed, so the connected-page
        // update only runs when needed; here the result goes in the second argument, whereas the
        // wire definition command passes it as the third.
        if (_watariModified != null)
        {
          SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
          ConnectedPageUpdater.ExecuteCommand(doc, _watariModified, null);
        }

        //キャビネットシンボル
        cabinetDeviceAttributeLinker.ExecuteUpdate();

        //　コイルシンボル
        if (_coilSymbolTracker != null)
        {
          //コイル接点の更新
          //　保護層のコイル のみ
          //更新対象
          CoilContactsUpdater.ModifiedCoils = _coilSymbolTracker.Evaluate(
              CoilSymbolTracker.EXECUTE_TYPE.ET_CURRENTONLY);

          //コイルに変更があったとき
          if (CoilContactsUpdater.ModifiedCoils.Count > 0)
          {
            SystemManager.Instance.LOGGER.Info("コイル接点更新の必要有り");
            // ModifiedCoils is assigned on the CoilContactsUpdater type just above, and
            // ExecuteCommand is called only when that list is non-empty.
            CoilContactsUpdater.ExecuteCommand(doc);
          }
        }
      }

      catch (Exception exception)
      {
        SystemManager.Instance.LOGGER.Fatal("属性編集", exception);
        Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "属性編集", exception.Message);
      }
      finally
      {
        Exit();
      }
    }
    #endregion

    #region プロセス関数
    /// <summary>
    /// 編集を実行する
    /// </summary>
    /// <param name="doc"></param>
    /// <returns></returns>
    private bool InternalExecuteCommand(Document doc)
    {
      // Takes the preselection or prompts for objects, keeps the first one not excluded by the
      // lock-layer check, and resolves it to a page symbol. Objects that are not page symbols are
      // tried as cable markers and edited inside the read transaction. Returns false only for an
      // empty selection or from EditSymbol; every other path returns true, which repeats the
      // prompt.
      SystemManager.Instance.LOGGER.Info("属性編集");

      #region シンボルの選択

      var message = new UsePickOrPromptSelector(doc.Editor) { MessageForAdding = "\nシンボルの選択:" };
      var resSet = message.GetSelection(true);

      // An empty or null selection is the normal way to leave the command loop in OnCommand.
      if (null == resSet || 0 == resSet.Count)
      {
        SystemManager.Instance.LOGGER.Error("オブジェクトが取得できませんでした。");
        return false;
      }

      #endregion

      //シンボルの属性を設定する
      var isContinue = true;
      // devicesymbol is filled inside the read transaction and used after it, so EditSymbol later
      // runs with its own write transaction rather than inside this read.
      Common.Symbol.Symbol devicesymbol = null;

      CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
      {

        // When the lock-layer check leaves nothing, a warning with the first picked handle is
        // logged and devicesymbol stays null, so this pass returns true and the user is prompted
        // again.
        var objId = DwgInfoUtils.GetLockLayerObjectIDs(tran, resSet.GetObjectIds());
        if (objId.Count() < 1)
        {
          SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}",
              resSet.GetObjectIds()[0].Handle);
          return true;
        }

        var pageObjectFactory = new PageObjectFactory(tran, db, pageId);
        
        // Only the first remaining id is edited, even if several objects were selected.
        var objectId = objId[0];
        
        devicesymbol = pageObjectFactory.GetPageSymbol(objectId);
        
        if (null == devicesymbol)
        {
          //対象が非シンボルの場合、処理不要
          //ケーブル配線
          var cableMarker = new CableSymbol(objectId, pageId);
          // For a cable marker the dialog runs here; devicesymbol stays null afterwards, so the
          // pass returns true and prompts again whatever the dialog result.
          if(cableMarker.AppLoad(tran, db))
          {
            return CmdInsertCable.ShowFormEditAttributes(tran, db, cableMarker) == SymbolEditTool.SymbolEditStatus.OK;
          }
          else
          {
            SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（対象シンボル以外？） : handle={0}", objectId.Handle);
          }
        }
        return true;
      });

      if (null == devicesymbol)
        return isContinue;
      
      return EditSymbol(doc, devicesymbol as PageSymbol, CurrentPageTransaction);
    }

    /// <summary>
    /// Shows the attribute dialog for symbol inside pageTransaction's write transaction and saves
    /// it. Returns false when the dialog is cancelled or the wire-number update produced an error
    /// message, and true otherwise, including when symbol is null.
    /// </summary>
    public static bool EditSymbol(Document doc, PageSymbol symbol, PageTransactionManager pageTransaction)
    {
      var editor = doc.Editor;

      //水平垂直編集"TURN"、ドラッグアンドドロップの編集"OK"がある
      var dialogResult = SymbolEditTool.SymbolEditStatus.OK;
      // isContinue and errorMessage are set inside the lambdas below and together decide the
      // return value.
      var isContinue = true;
      string errorMessage = null;

      if (null == symbol)
        return isContinue;

      //ケーブル配線
      //表側図面と裏側図面のトランザクションを開始する
      var page = pageTransaction.Page;

      // A document-level transaction is opened only for WatariSymbol, so the back-side updates
      // made later by UpdateWireInfos can be committed or rolled back as one unit; for other
      // symbols tran is null and the using has nothing to dispose.
      using (var tran = symbol is WatariSymbol ? doc.TransactionManager.StartTransaction() : null)
      {
        SystemManager.Instance.LOGGER.Info("-- シンボル属性編集 -- BEGIN TRANSACTION --");

        //シンボル属性設定
        //属性コピーや属性追加実行時はCurrentPageTransaction
        //※ダイアログのロジック部分はCurrentPageTransactionに依存している
        pageTransaction.ExecuteThrowOnError((tran0, db0, pageId) =>
        {
          //ケーブル配線
          if(symbol is DeviceSymbol)
          {
          ((DeviceSymbol)symbol).PageScale = page.ScaleNumerator / page.ScaleDenominator;
          }

          // Device symbols of category CableShape get the cable attribute dialog; every other
          // symbol, device or not, gets the generic dialog with the same three flags.
          if (symbol is DeviceSymbol)
          {
            if (symbol.Category == PageSymbolXDataIO.SymbolKind.CableShape.ToString())
            {
              //ケーブル配線属性設定編集
              dialogResult =
                CmdInsertCable.ShowFormEditAttributes(tran0, db0, symbol as DeviceSymbol);
            }
            else
            {
              dialogResult =
                SymbolEditTool.ShowFormEditAttributes(tran0, db0, symbol, false, false, true);
            }
          }
          else
          {
            dialogResult =
              SymbolEditTool.ShowFormEditAttributes(tran0, db0, symbol, false, false, true);
          }
          // Cancelling returns before AppSave, so nothing is saved, and it also stops the outer
          // loop in OnCommand.
          if (SymbolEditTool.SymbolEditStatus.Canceled == dialogResult)
          {
            isContinue = false;
            SystemManager.Instance.LOGGER.Info("配置シンボル属性設定キャンセル：処理終了");
            return false;
          }

          symbol.AppSave(tran0, db0);
          return true;
        });

        #region 追加 線番シンボルの場合は編集後の線番を取得して裏図面の同じ線番内容を編集する（BEGIN)
        // After saving, the WatariSymbol is loaded again by handle in a fresh read, so the
        // wire-number update works from the saved state rather than the dialog's object.
        if (symbol is WatariSymbol)
        {
          //変更前後の文章取得
          IEnumerable<TypedValue> filterValues = null;
          WatariSymbol watari = null;
          pageTransaction.ReadThrowOnError((tran0, db0, pageId) =>
          {
            var pageObjectFactory = new PageObjectFactory(tran0, db0, pageId);
            watari = pageObjectFactory.GetPageSymbol(DwgInfoUtils.ToObjectId(db0, symbol.Handle)) as WatariSymbol;

            // UpdateWatariSymbolWireNo returns an error message, and a blank one counts as
            // success; the lock-layer filter for the back-side page is read in the same
            // transaction.
            if (watari != null)
            {
              //transaction be only current page. Project page must be processed in another transaction.
              errorMessage = WireNoUtils.UpdateWatariSymbolWireNo(tran0, db0, pageId, editor, watari);

              //裏図面情報取得、トランザクションをlock画層対応（_JEロック）
              filterValues = DwgInfoUtils.GetLockLayersFilterString(db0);
            }
            return true;
          });

          // The back-side wire information is updated outside the page transaction but still
          // inside the document transaction opened above.
          if (watari != null)
          {
            SymbolEditTool.UpdateWireInfos(doc, editor, page, new WatariSymbol[] { watari }, filterValues);
          }
        }
        #endregion 追加 線番シンボルの場合は編集後の線番を取得して裏図面の同じ線番内容を編集する

        if (tran != null)
        {
          #region 変更 線番の場合は表、裏両方のDB更新が正しくできたかチェックを行い、エラーならロールバックする(BEIGN)
          // Any non-blank error message rolls back the document transaction.
          if (!string.IsNullOrWhiteSpace(errorMessage))
          {
            SystemManager.Instance.LOGGER.WarnFormat("線番情報更新不可、ロールバック実行 : handle={0}, msg={1}"
                , symbol.Handle, errorMessage);

            tran.Abort();
            SystemManager.Instance.LOGGER.Warn("-- シンボル属性編集 -- ABORT TRANSACTION --");
          }
          else
          {
            tran.Commit();
            SystemManager.Instance.LOGGER.Info("-- シンボル属性編集 -- END TRANSACTION --");
          }
          #endregion
        }

        #region 線番の場合は表、裏両方のDB更新が正しくできたかチェックを行い、エラーならロールバックする(END)
      }
        #endregion

      // The error is shown only after the using block has ended, so the transaction is already
      // committed or aborted when the user sees it.
      if (!string.IsNullOrWhiteSpace(errorMessage))
      {
        Message.Error(errorMessage);
      }

      //継続するのは処理継続かつエラーが無い場合
      return isContinue && string.IsNullOrWhiteSpace(errorMessage);
    }
    #endregion
  }
}
