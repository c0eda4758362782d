/*
 * Places line numbers in bulk on pages the user picks from the current project. OnCommand first
 * blocks use outside a project page. SelectPage then shows the page dialog and saves open pages
 * when not in batch mode. It also loads the project, its line-number style and its database path
 * into the inherited fields that the rest of OnCommand reads. The selected ids become aryPageId,
 * and the start number is seeded past the executor's maximum. FormSenban then collects the
 * settings, and SenbanExecutor applies them, with DoExit always running in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using EVNETO.Command.Helper;

using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番一括処理
    /// </summary>
    public class CmdSenbanSelectPageSet : CmdSenbanSetBase
    {
        [CommandMethod("EVNETO", "SenbanSelectPageSet", CommandFlags.Session | CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                _isUsableOutsidePage = false;   // プロジェクト外からのコマンド実行を不可に

                if (!this.Init())
                {
                    return;
                }

                Initialize();

                var doc = Application.DocumentManager.MdiActiveDocument;
                doc.Editor.WriteMessage("\n一括線番配置処理実行中...");

                // ページ選択
                var pages = SelectPage();
                if (pages == null)
                {
                    doc.Editor.WriteMessage("\n一括線番配置処理終了");
                    return;
                }

                // 図面情報通知
                aryPageId = pages.ToList();

                // Executer
                var _Senban = new SenbanExecutor(DatabasePath);

                // As in the all-pages command, the start number is the existing maximum plus one,
                // so a maximum of 50 gives 51.
                projectStyle.StartNumber = _Senban.GetMaxNumber() + 1;

                //不使用線番取得
                List<int> _UsedLineNumbers = CmdSenbanBase.GetUsedLineNumbers();

                // ダイアログ表示
                var dlg = new FormSenban(project, projectStyle, FormSenban.ExecMode.Create);

                dlg.UsedSenban.AddRange(_UsedLineNumbers);

                //不使用線番文字列
                List<string> lstUsedSenbanStr = CmdSenbanBase.GetUsedLineNumbersString();

                //不使用線番文字列リスト設定
                dlg.UsedSenbanString.AddRange(lstUsedSenbanStr);

                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.Editor.WriteMessage("\n一括線番配置処理終了");
                    return;
                }

                // 決定されたレイアウトで保存
                _Senban.SetTargetPageIds(aryPageId);
                _Senban.IsReset = false;

                if (!_Senban.Execute(dlg.StyleLineNumber))
                {
                    Message.Error("線番の一括設定に失敗しました。");
                    doc.Editor.WriteMessage("\n一括線番配置処理終了");
                    return;
                }

                doc.Editor.WriteMessage("\n一括線番配置処理終了");
            }
            catch (Exception e)
            {
                SystemManager.Instance.LOGGER.Fatal("一括線番配置", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "一括線番配置", e.Message);
            }
            finally
            {
                this.DoExit();
            }
        }

        /// <summary>
        /// Returns the chosen page ids, or null on dialog cancel, an empty selection, a refused
        /// save prompt, or a first page whose parent is not a ProjectNode. On success it also sets
        /// project, projectStyle and DatabasePath for OnCommand.
        /// </summary>
        private IEnumerable<NodeId> SelectPage()
        {
            // ページ選択
            var pageIds = new List<NodeId>();

            // ダイアログ表示はスコープ内で
            using (var dlg = new FormPageSelect())
            {
                // カレントプロジェクトのページのみ
                var pages =
                    SystemManager.Instance.ProjectTreeManager.GetPageNodeIdsFromCurrentWorkDB().Where(n => n.Type == NodeId.NodeObjectType.Page);

                // Only nodes of type Page from the current work database are offered, so other
                // node types cannot be selected.
                dlg.Pages = pages;

                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                pageIds.AddRange(dlg.SelectedPages);
            }

            // 選択図面0件はキャンセル
            if (pageIds == null || pageIds.Count == 0)
            {
                return null;
            }
            

            // オープン中のページを保存する
            if (!IsBatch)
            {
                // Interactive runs ask the user before saving open pages. Batch runs skip both the
                // prompt and the save.
                if (!ProjectMenuCommandUtils.ConfirmFileOpened())
                {
                    SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、線番一括処理中断");
                    return null;
                }

                var cntSave = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
                SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", cntSave);
            }


            // 設定情報取得
            var project = pageIds.First().GetParentProjectId().GetObject() as ProjectNode;
            // The project is taken from the first selected page's parent, so every chosen page is
            // processed with that project's style and database path.
            if (project == null)
            {
                Message.Error("プロジェクトの取得に失敗しました。");
                return null;
            }

            // The base qualifier refers to the inherited field rather than the local variable of
            // the same name.
            base.project = project;
            projectStyle = project.StyleLineNumber;
            DatabasePath = project.DBPath;

            return pageIds;
        }
    }
}
