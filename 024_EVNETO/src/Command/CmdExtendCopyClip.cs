/*
 * Extends the clipboard copy. On a project page it takes a base point and a selection and copies
 * them with CopyBase. It then adds the opposite-orientation variants of the copied symbols to the
 * clipboard drawing as hidden records. Pages that are not project pages fall back to the standard
 * CopyClip. GetAdditionalSymbolsAsDatabase builds those variants by inserting them into the
 * current page, writing them to a separate database with Wblock, and erasing the inserted copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Symbol;
using EVNETO.Command.Helper;
using EVNETO.Command.PatternBox;
using EVNETO.Common.Utility;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
  public class CmdExtendCopyClip : PageCommand
  {
    #region コマンド関数
    /// <summary>
    /// 回路コピー処理（CopyClip拡張）
    /// </summary>
    [CommandMethod("EVNETO", "ExtCopyClip", CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
    public override void OnCommand()
    {
      var doc = Application.DocumentManager.MdiActiveDocument;
      var ed = doc.Editor;

      try
      {     
        _showWarningMessage = false; // do not show multiline start_end message.
        // When Init fails, the standard CopyClip runs instead and this command stops.
        if (!Init())
        {
          //非IJE図面の場合は、通常のCopyClip処理を呼び出す
          ed.Command("CopyClip");
          return;
        }

        //画層制御化
        _pageInfo = SystemManager.Instance.ProjectTreeManager.CurrentPage();
        // The page information is read again from the project tree, and a null page also falls
        // back to CopyClip.
        if (_pageInfo == null)
        {
          //非IJE図面の場合は、通常のCopyClip処理を呼び出す
          ed.Command("CopyClip");
          SystemManager.Instance.LOGGER.Info("非IJE図面：処理終了（処理不要）");
          return;
        }


        PromptPointResult pointRes;
        // Any preselection is reapplied as the implied selection before the base point prompt.
        var selRes = ed.SelectImplied();
        if (PromptStatus.OK == selRes.Status)
        {
          ed.SetImpliedSelection(selRes.Value);
        }

        //基点指定を取得 
        pointRes = UsePickOrPromptSelector.GetPointWithoutObjectSnap(
            ed,
            new PromptPointOptions("基点を指示:"));
        // Cancelling the base point ends the command without copying anything.
        if (PromptStatus.OK != pointRes.Status)
        {
          SystemManager.Instance.LOGGER.Info("基点指示キャンセル");
          return;
        }

        //追加読み取り
        var ccSelopts = new PromptSelectionOptions();


        // The chosen objects are made the implied selection so that CopyBase below works on them.
        var ccSelset = ed.GetSelection(ccSelopts);
        if (PromptStatus.OK != ccSelset.Status)
        {
          SystemManager.Instance.LOGGER.Info("図形選択キャンセル");
          return;
        }
        ed.SetImpliedSelection(ccSelset.Value);

        //コピーモードを出力モードに設定
        var patternCopyHelper = new PatternCopyHelper(doc.Database, PatternCopyHelper.CopyMode.Export);
        // The helper is created in Export mode before CopyBase runs, and only the X and Y of the
        // base point are passed.
        ed.Command("CopyBase", new Point2d(pointRes.Value.X, pointRes.Value.Y));

        //クリップボードデータベースの附属シンボルをコピーし、クリップボードデータベースに格納
        ClipboardDwgManager dwgClipboard = ClipboardDwgManager.GetClipboardDwg(_pageInfo.Id.Id);
        // The clipboard drawing is looked up by page id; if it is null the command stops after the
        // plain copy.
        if (null == dwgClipboard)
        {
          //クリップボードにあるのにクリップボードから取得できないのは異常
          SystemManager.Instance.LOGGER.Warn("クリップボードにCADオブジェクト無し、処理中断");
          return;
        }
        SystemManager.Instance.LOGGER.InfoFormat(
            "クリップボードCADオブジェクトチェック開始 : {0}", dwgClipboard.Path);

        // The page-symbol block names found in the clipboard drawing decide which turned variants
        // are added.
        var subSymNames = dwgClipboard.GetPageSymbolBlockNames();
        SystemManager.Instance.LOGGER.Debug(subSymNames);

        bool addClipHidden = false;
        if (null != subSymNames && subSymNames.Any())
        {
          // The database from the helper is disposed by this using after its records have been
          // inserted; null means no variant was found.
          using (Database addDatabase = GetAdditionalSymbolsAsDatabase(doc, subSymNames))
          {
            if (null != addDatabase)
            {
              SystemManager.Instance.LOGGER.Debug("向きを変更したシンボルの格納実行");
              dwgClipboard.InsertHiddenEntityRecords(addDatabase);
              addClipHidden = true;
            }
          }
        }
        // addClipHidden only decides this log message.
        if (!addClipHidden)
        {
          SystemManager.Instance.LOGGER.Debug("向きを変更したシンボルの格納不要");
        }
      }
      catch (Exception exception)
      {
        SystemManager.Instance.LOGGER.Fatal("回路コピー処理（CopyClip拡張）", exception);
        Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "回路コピー処理（CopyClip拡張）", exception.Message);
      }
      finally
      {
        Exit();
      }
    }
    #endregion

    #region プロセス関数
    /// <summary>
    /// For each block name that has a horizontal or vertical counterpart not already in the list,
    /// inserts that counterpart into the current page. All inserted references are then written
    /// with Wblock to a new database based at the origin and erased again. Returns null when
    /// nothing was inserted; the caller owns and disposes the result.
    /// </summary>
    private Database GetAdditionalSymbolsAsDatabase(Document doc, IEnumerable<string> blockNames)
    {
      var curCs = doc.Editor.CurrentUserCoordinateSystem;

      // The callback passed to CopySymbol has an empty body.
      Action<BlockReference, ObjectId> onInsertBlock =
        (blockRef, objId) => 
      {

      };

      Database addDatabase = null;
      CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
      {
        using (var objIds = new ObjectIdCollection())
        {
          foreach (var blockName in blockNames)
          {
            // A null turned name means the symbol has no horizontal or vertical pair and is
            // skipped.
            var turnedBlockName = SymbolEditTool.GetTurnedSymbolBlockName(blockName);
            if (null == turnedBlockName)
            {
                SystemManager.Instance.LOGGER.DebugFormat(
                    "水平／垂直以外のシンボル、スキップ : {0}", blockName);
                continue;
            }

            // If names X and its turned counterpart Y were both copied, each finds the other in
            // the list, so neither is added.
            if (blockNames.Contains(turnedBlockName))
            {
                SystemManager.Instance.LOGGER.DebugFormat(
                    "対となる向きのシンボルを格納済み、スキップ : {0}", blockName);
                continue;
            }

            // Inserted with the current UCS; a null id means the turned block could not be
            // inserted and is only logged.
            var objId = DwgInfoUtils.CopySymbol(tran, db, curCs, turnedBlockName, onInsertBlock, false);
            if (!objId.IsNull)
            {
              SystemManager.Instance.LOGGER.DebugFormat(
                  "対となる向きのシンボルが存在 : {0} => {1}", blockName, turnedBlockName);
              objIds.Add(objId);
            }
            else
            {
              SystemManager.Instance.LOGGER.DebugFormat(
                  "対となる向きのシンボルは存在せず : {0}", blockName);
            }
          }

          if (0 < objIds.Count)
          {
            // Wblock runs before the erase so the new database receives the inserted references.
            addDatabase = db.Wblock(objIds, Point3d.Origin);

            // Erasing within the same write transaction leaves the page without the temporary
            // references once it is committed.
            foreach (ObjectId objid in objIds)
            {
              var ent = tran.GetObject(objid, OpenMode.ForWrite);
              if (null != ent)
              {
                ent.Erase();
              }
            }

            SystemManager.Instance.LOGGER.InfoFormat(
                "対となるシンボル : count={0}", objIds.Count);
          }
        }
        return true;
      });
      return addDatabase;
    }
    #endregion
  }
}
