/*
 * Edits wire types: the user picks a source segment or wire-number symbol, or right-clicks to pick
 * none, then sets wire-definition options in a form. The user then picks target wires or wire
 * numbers to receive that definition. For each target, the primary wire-number symbol of its
 * segment is rebuilt from the form values. A temporary wire number is inserted, copied over the
 * primary symbol and deleted, then segment references and clone symbols are repointed. A
 * wire-number tracker created before the edits lets the command refresh connected pages
 * afterwards; the editor, document, database and selectedSegment come from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Message = EVNETO.Common.Interaction.Message;
using EVNETO.ProjectObject;

namespace EVNETO.Command
{
  /// <summary>
  /// ワイヤー種別編集
  /// </summary>
  public class CmdEditWireDefinition : CmdSenbanBase
  {
    [CommandMethod("EVNETO", "EditWireDefinition", CommandFlags.NoPaperSpace)]
    public override void OnCommand()
    {
      // Init loads the page information and Initialize loads the definition database; either one
      // failing ends the command, and OnExit still runs in finally.
      try
      {
        //基本クラス内ページ情報 初期化
        if (!Init())
          return;

        //定義データベースの読み込み
        if (!Initialize())
          return;        

        //線番シンボル用トラッカー
        //配置コマンド実行による、すでに配置されている線番への
        //配線方向の設定内容変更の検出を行います
        var _watariTracker = WatariSymbolTracker.GetTracker(
            doc, _pageInfo);

        // Runs after the tracker is taken, so the Evaluate call below can detect the wire-number
        // changes made here.
        InternalExecuteCommand();

        //線番シンボル
        //カレント図面内の更新チェック
        var _watariModified = _watariTracker.Evaluate();
        if (_watariModified != null)
        {
          SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
          // Unlike the symbol edit command, the modified set is passed as the third argument.
          ConnectedPageUpdater.ExecuteCommand(doc, null, _watariModified);
        }
      }
      catch (Exception exception)
      {
        SystemManager.Instance.LOGGER.Fatal("ワイヤー種別編集", exception);
        Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "ワイヤー種別編集", exception.Message);
      }
      finally
      {
        OnExit();
      }
    }

    
    /// <summary>
    /// Repeats the source prompt until a pass ends the command or the prompt is cancelled. Each
    /// branch hands a source, or null, to EditWireDefinitionOnly; a true result ends the command
    /// and a false result asks for a new source.
    /// </summary>
    private void InternalExecuteCommand()
    {
      var cs = ed.CurrentUserCoordinateSystem;
      do
      {
        WireNoBaseSymbol srcWireNo = null;

        // 配線または線番の選択
        var ret = SelectSegmentOrSenban(
            ref srcWireNo,
            true,
            "\nコピー元の配線または線番を選択、もしくは右クリック:",
            false);

        // OK means something was picked; None (a right-click) falls through to the form with no
        // source.
        if (PromptStatus.OK == ret || PromptStatus.None == ret)
        {
          if (null != selectedSegment)
          {
            // Only horizontal or vertical segments are accepted; an oblique one prompts again.
            if (selectedSegment.IsOblique())
            {
              ed.WriteMessage("水平または垂直の配線を選択して下さい。");
              continue;
            }

            //指定した配線に線番積まれているか
            WireNoSymbol wireNo = null;
            // The segment's wire-number symbol is looked up in a read transaction; a segment
            // without one gets a message box and a new pick.
            CurrentPageTransaction.ReadThrowOnError((tran, db0, pageId) =>
            {
              wireNo = selectedSegment.GetWireNoSymbol(tran, db0);
              return true;
            });

            SystemManager.Instance.LOGGER.DebugFormat("セグメント選択：線番シンボル有無={0}", wireNo);

            if (null != wireNo)
            {
              if (EditWireDefinitionOnly(wireNo, cs))
              {
                return;  // end command.
              }
              else
              {
                continue;  // execute command again.
              }
            }

            System.Windows.Forms.MessageBox.Show(
                "線番が配置されている配線を選択してください。");
            continue;
            
          }
          else if (null != srcWireNo)
          {
            // The cast uses as, so a source that is not a WireNoSymbol reaches the form as null,
            // the same as having no source.
            if (EditWireDefinitionOnly(srcWireNo as WireNoSymbol, cs))
            {
              return;  // end command.
            }
            else
            {
              continue;  // execute command again.
            }
          }

          //"指示せず終了"を指定した場合。
          if (EditWireDefinitionOnly(null, cs))
          {
            return;
          }
          // Reached when neither a segment nor a wire number was picked; a false result from the
          // no-source call restarts the source prompt.
          continue;
        }

        // Any status that Misc.IsCancel does not count as a cancel repeats the prompt.
        if (Misc.IsCancel(ret))
        {
          return;
        }
      } while (true);
    }
    
    //ワイヤー種別編集
    private bool EditWireDefinitionOnly(WireNoSymbol wireNo, Matrix3d cs)
    {
      // Shows the options form for wireNo, which may be null, then asks for targets until at least
      // one is updated. Cancelling the form or the target prompt returns true, ending the command
      // loop; finishing an update returns false, so InternalExecuteCommand asks for a new source.
      var formInfo = FormWireDefinitionShow(wireNo);  // show option form.
      if (null == formInfo)
      {
        OnExit();
        return true;  // command will not be executed again if form is cancelled.
      }

      do
      {
        // 編集対象の配線（線番）選択
        List<WireNoSymbol> wireNoSymbols = null;
        // Cancelling the target prompt also returns true.
        if (Misc.IsCancel(SelectMultiSegmentOrSenban(ref wireNoSymbols, "\nコピー先の配線あるいは線番を選択:")))
        {
          return true;
        }

        string errmsg = null;
        var isUpdated = false;

        CurrentPageTransaction.ExecuteThrowOnError((tran, database, pageNodeId) =>
        {
          SystemManager.Instance.LOGGER.InfoFormat(
              "カレント図面ワイヤー種別編集: pageNodeId={0}", pageNodeId);
          foreach (var wireNoSymbol in wireNoSymbols)
          {
            SystemManager.Instance.LOGGER.InfoFormat(
                "ワイヤー種別編集: type={0}", wireNoSymbol.GetType().Name);

            // Style is replaced with each target's own style before insertion, so the rebuilt wire
            // number keeps the target's style while taking the other form values.
            formInfo.Style = wireNoSymbol.GetStyle();

            var factory = new PageObjectFactory(tran, database, pageNodeId);

            Segment segment = null;
            // All wire elements of the page are read for each target, and GetPrimarySegment finds
            // the segment that owns this wire-number handle; no elements or no match skips the
            // target.
            var wireElements = factory.GetAllWireElements(database);
            if (null != wireElements && wireElements.Any())
            {
              segment = PageWireUtils.GetPrimarySegment(tran, db, pageNodeId, wireElements, wireNoSymbol.Handle);
              
              if (null == segment)
              {
                SystemManager.Instance.LOGGER.ErrorFormat("線番シンボルからのプライマリセグメントの取得に失敗 : wireNoHandle={0}"
                  , wireNoSymbol.Handle);
              }
            }

            if (null == segment)
            {
              errmsg = "プライマリのセグメントの取得に失敗";
              SystemManager.Instance.LOGGER.Error(errmsg);
              continue;
            }

            // If the picked symbol is not the segment's own wire-number symbol, for example a
            // clone, the segment's primary symbol is edited instead.
            var primaryWireNoSymbol = (wireNoSymbol.Handle == segment.GetWireNoSymbolHandle())
                ? wireNoSymbol : segment.GetWireNoSymbol(tran, database);

            if (null == primaryWireNoSymbol)
            {
              errmsg = "プライマリの線番シンボルの取得に失敗";
              SystemManager.Instance.LOGGER.Error(errmsg);
              continue;
            }

            // Without overwrite mode, targets whose definition already has a non-empty Width are
            // skipped and do not count as updated.
            if (!formInfo.IsOverWrite && primaryWireNoSymbol.GetWireDef().Width != "")
            {
                //線径が設定されているため線径等を更新しないモードの場合は処理なし
                SystemManager.Instance.LOGGER.InfoFormat("当該配線は線径が設定されているため更新しない。");
                continue;
            }

            // The temporary wire number is built from the form at the primary symbol's position on
            // the segment; after copying, it is deleted and saved, so only the primary symbol
            // keeps the new definition.
            var newWire = InsertWireNo(tran, database, formInfo, cs, primaryWireNoSymbol.GetPosition(), segment);
            primaryWireNoSymbol.CopyFrom(tran, db, newWire, false);
            primaryWireNoSymbol.AppSave(tran, db);

            newWire.Delete();
            newWire.AppSave(tran, db);

            //セグメント上の線番シンボルを付け替え（正副の区別が必要）
            var replaced = WireNoUtils.ReplaceWireNoForWireElements(tran, database, pageNodeId,
                ed, primaryWireNoSymbol, null, segment.Handle);
            // The logged count is the number of wire-element references moved to the primary
            // symbol.
            SystemManager.Instance.LOGGER.InfoFormat("セグメント線番シンボル付け替え : handle={0}->{1}, count={2}"
                , wireNoSymbol.Handle, newWire.Handle, replaced);

            // Clone symbols that reference the primary handle are updated to match the new
            // contents.
            var clones = WireNoUtils.SelectCloneSymbols(tran, db, ed, primaryWireNoSymbol.Handle, null);
            if (null != clones && clones.Any())
            {
              var replCnt = WireNoUtils.ReplaceWireNoForClones(tran, db, primaryWireNoSymbol, clones);
              SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルの内容・参照先更新 : wireNoSymbol={0}, numOfClones={1}"
                  , newWire.Handle, replCnt);
            }

            // One updated target is enough to leave the target loop.
            isUpdated = true;
          }
          return true;
        });

        if (isUpdated)
          break;

        // When no target was updated, the user is told and prompted again for targets using the
        // same form settings.
        System.Windows.Forms.MessageBox.Show(
            "ワイヤー種別が設定されていない配線がありませんでした。");
      } while (true);

      return false;  // not execute command again.
    }
  }
}
