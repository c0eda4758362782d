/*
 * Helps project menu commands check whether project pages are open in the editor before they are
 * saved, and report errors per page. Both ConfirmFileOpened overloads resolve page paths to full
 * paths and compare them with open document filenames. They show one Yes/No dialog at the first
 * match and otherwise return true. ShowErrorDialogForPages lists each page's drawing path, falling
 * back to its node id.
 */
using Itjp.Ijcad.ApplicationServices;
using EVNETO.ProjectObject;
using System.Linq;
using System.Collections.Generic;

namespace EVNETO.Command.Helper
{
  /// <summary>
  /// プロジェクトメニューコマンド用補助
  /// </summary>
  public class ProjectMenuCommandUtils
  {

    /// <summary>
    /// 開いている図面のファイル名一覧取得
    /// </summary>
    /// <returns>開いている図面のファイル名一覧</returns>
    public static IEnumerable<string> GetOpenedDocumentFilenames()
    {
      // This is an iterator, so each Any or Contains on the result walks the document manager
      // again.
      foreach (Document doc in Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager)
      {
        yield return doc.Database.Filename;
      }
    }

    /// <summary>
    /// 対象図面が開かれているかチェックして、必要なら確認ダイアログ表示して続行確認
    /// </summary>
    /// <returns>True:続ける　/　False:中止</returns>
    public static bool ConfirmFileOpened()
    {

      // 編集中の図面一覧取得
      var opendFilenames = GetOpenedDocumentFilenames();
      // With no open documents there is nothing to save, so the command continues without a
      // dialog.
      if (!opendFilenames.Any())
      {
        // 編集中の図面なしなら対象無しで続ける
        return true;
      }

      var workDb = EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
      var pagePaths = ProjectObject.WorkDbTool.GetAllPagePaths(workDb);
      if (!pagePaths.Any())
      {
        // 図面なしなら対象なしで続ける
        return true;
      }

      // プロジェクトにある図面のパス一覧取得
      var project = ProjectObject.WorkDbTool.GetProjectNode(workDb);
      // Each value is a project-relative path resolved through the project node. Contains compares
      // with default string equality, so the full path must match the open filename exactly.
      foreach (var pair in pagePaths)
      {
        var path = pair.Value;
        var fullpath = project.GetFileFullPath(path);
        // The user's answer to the first match decides the result, and later pages are not
        // checked.
        if (opendFilenames.Contains(fullpath))
        {
          // 編集中の図面と一致なら確認ダイアログ表示して続行確認
          return System.Windows.Forms.MessageBox.Show(
            "対象のプロジェクト中の開いている図面をすべて保存します。\nよろしいですか？",
            "保存確認",
            System.Windows.Forms.MessageBoxButtons.YesNo)
            == System.Windows.Forms.DialogResult.Yes;
        }
      }

      // 編集中の図面の対象ないので、対象なしで続ける
      return true;
    }

    /// <summary>
    /// 対象図面が開かれているかチェックして、必要なら確認ダイアログ表示して続行確認
    /// </summary>
    /// <param name="pageIds">対象図面のページID</param>
    /// <returns>True:続ける　/　False:中止</returns>
    public static bool ConfirmFileOpened(IEnumerable<long> pageIds)
    {

      // 編集中の図面一覧取得
      var opendFilenames = GetOpenedDocumentFilenames();
      if (!opendFilenames.Any())
      {
        // 編集中の図面なしなら対象無しで続ける
        return true;
      }

      var workDb = EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
      var pagePaths = ProjectObject.WorkDbTool.GetPagePaths(workDb, pageIds);
      if (!pagePaths.Any())
      {
        // 図面なしなら対象なしで続ける
        return true;
      }

      // プロジェクトにある図面のパス一覧取得
      var project = EVNETO.ProjectObject.WorkDbTool.GetProjectNode(workDb);

      // 対象のページのパスを1つずつチェック
      foreach (long pageId in pageIds)
      {
        // Requested ids with no stored path are skipped, not treated as open.
        if (!(pagePaths.ContainsKey(pageId)))
        {
          // 前の処理で無くなっているなら次へ
          continue;
        }

        var path = pagePaths[pageId];
        var fullpath = project.GetFileFullPath(path);
        if (opendFilenames.Contains(fullpath))
        {
          // 編集中の図面と一致なら確認ダイアログ表示して続行確認
          return System.Windows.Forms.MessageBox.Show(
            "開いている対象の図面を保存します。\nよろしいですか？",
            "保存確認",
            System.Windows.Forms.MessageBoxButtons.YesNo)
            == System.Windows.Forms.DialogResult.Yes;
        }
      }

      // 編集中の図面の対象ないので、対象なしで続ける
      return true;
    }


    /// <summary>
    /// 指定ページを含むエラーを表示、IDしか取れない場合は仕方がないのでIDだけ表示する
    /// </summary>
    /// <param name="message">表示するメッセージ（対象の図面を表示しないメッセージ）</param>
    /// <param name="pageNodeIds">指定する図面ID</param>
    public static void ShowErrorDialogForPages(string message, IEnumerable<long> pageNodeIds)
    {

      // A null or empty list only logs a warning; no dialog appears.
      if ((pageNodeIds == null) || (!pageNodeIds.Any()))
      {
        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("対象のページ指定が空、処理スキップ : pageNodeIds={0}", pageNodeIds);
        return;
      }

      var workDb = EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
      List<string> strList = new List<string>();

      // 図面の操作対象がわからないと編集できないので、操作対象の図面を表示する
      foreach (long pageNodeId in pageNodeIds)
      {
        try
        {
          // When the node is not a PageNode or the lookup throws, the id text is used instead, for
          // example "(nodeId=42)".
          if (WorkDbTool.GetNode(workDb, pageNodeId) is PageNode pageNode)
          {
            strList.Add(pageNode.DwgPath);
            continue;
          }
        }
        catch (System.Exception e)
        {
          EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Error(string.Format("図面のパスの取得に失敗、nodeIdで代用 : nodeId={0}", pageNodeId), e);
        }
        strList.Add(string.Format("(nodeId={0})", pageNodeId));
      }

      // 対象図面を含めてエラー表示
      EVNETO.Common.Interaction.Message.Error(string.Format("{0}：\n", message) + string.Join("\n", strList.Select(str => string.Format("「{0}」", str))));
    }

  }
}
