/*
 * Runs a project-wide command that deletes and resets wire numbers on the pages selected in the
 * project tree. OnCommand collects the selected page node IDs. Unless IsBatch is set, it asks for
 * confirmation about opened files. It then shows FormDeleteSenban, where the user chooses whether
 * Kakutei symbols are included. InternalExecute walks every page of the current work database,
 * edits only the selected ones, and returns the IDs of pages that threw, so they can be listed in
 * one error dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using DialogResult = System.Windows.Forms.DialogResult;
using SystemManager = EVNETO.Common.EVNETOApp.SystemManager;

namespace EVNETO.Command
{
	internal class CmdDeleteAllSenban : BaseCommand
	{
		[CommandMethod("EVNETO", "DeleteAllSenban", CommandFlags.Session)]
		public override void OnCommand()
		{
			try
			{
				// When Init fails nothing runs, but the finally block still calls Exit. The same
				// holds for the early return after a declined confirmation.
				if (base.Init())
				{
					Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
					SystemManager.Instance.LOGGER.Info("対象の図面の取得開始");
					IEnumerable<NodeId> selectedPages = SystemManager.Instance.ProjectTreeManager.GetSelectedPages(IsBatch, null);
					if (selectedPages == null || !selectedPages.Any<NodeId>())
					{
						Message.Error("対象の図面を選択してください。");
						SystemManager.Instance.LOGGER.Info("対象の図面の取得完了");
					}
					else
					{
						List<long> targetPageNodeIds = (from id in selectedPages
						select id.Id).ToList<long>();
						SystemManager.Instance.LOGGER.Info("対象の図面の取得完了");
						if (!IsBatch)
						{
							SystemManager.Instance.LOGGER.Info("保存の確認ダイアログ出現処理開始");
							if (!ProjectMenuCommandUtils.ConfirmFileOpened(targetPageNodeIds))
							{
								SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、一括線番削除処理中断");
								return;
							}
							SystemManager.Instance.LOGGER.Info("保存の確認ダイアログ出現処理完了");
						}
						SystemManager.Instance.LOGGER.Info("線番削除ダイアログ表示開始");
						FormDeleteSenban formDeleteSenban = new FormDeleteSenban();
						if (formDeleteSenban.ShowDialog() != DialogResult.OK)
						{
							SystemManager.Instance.LOGGER.Info("一括線番削除ダイアログ ⇒ キャンセル");
						}
						else
						{
							SystemManager.Instance.LOGGER.Info("線番削除ダイアログ表示完了");
							mdiActiveDocument.Editor.WriteMessage("\n一括線番削除処理実行中...");
							IEnumerable<long> failedPageNodeIds;
							// The dialog's answer is inverted: skipKakutei is true unless the user
							// chose to delete Kakutei symbols as well.
							this.InternalExecute(!formDeleteSenban.IsDeleteKakutei(), targetPageNodeIds, out failedPageNodeIds);
							if (failedPageNodeIds != null && failedPageNodeIds.Any<long>())
							{
								ProjectMenuCommandUtils.ShowErrorDialogForPages("次のページの一括線番削除に失敗しました", failedPageNodeIds);
							}
							mdiActiveDocument.Editor.WriteMessage("\n一括線番削除処理終了");
						}
					}
				}
			}
			catch (Exception ex)
			{
				SystemManager.Instance.LOGGER.Fatal("一括線番削除（プロジェクト内）", ex);
				Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[]
				{
					"一括線番削除（プロジェクト内）",
					ex.Message
				});
			}
			finally
			{
				this.Exit();
			}
		}

		/// <summary>
		/// Pages are visited in the order GetForAllPages yields, not in selection order. A target
		/// ID that matches no page is neither counted nor reported as failed. A page that throws is
		/// logged and collected, and the loop goes on. Example: targets 10, 20 and 30, project
		/// pages 10, 20 and 40, and page 20 throws. The result is count 1 and failures {20}; page
		/// 40 is skipped and 30 is never seen.
		/// </summary>
		private int InternalExecute(bool skipKakutei, IEnumerable<long> targetPageNodeIds, out IEnumerable<long> failedPageNodeIds)
		{
			IEnumerable<PageTransactionManager> forAllPages = PageTransactionManager.GetForAllPages(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, AccessMode.Open);
			int count = 0;
			List<long> failedPageIds = new List<long>();
			foreach (PageTransactionManager pageTransactionManager in forAllPages)
			{
				long pageNodeId = pageTransactionManager.PageNodeId;
				if (!targetPageNodeIds.Contains(pageNodeId))
				{
					SystemManager.Instance.LOGGER.InfoFormat("削除対象外のページため処理不要、スキップ : pageNodeId={0}", pageNodeId);
				}
				else
				{
					try
					{
						SystemManager.Instance.LOGGER.DebugFormat("一括線番削除処理実行 : pageNodeId={0}", pageNodeId);
						pageTransactionManager.ExecuteThrowOnError(delegate(Transaction tran, Database db, long pageId)
						{
							int deletedCount = WireNoUtils.DeleteAndResetAllWireNo(tran, db, pageId, skipKakutei);
							// The delegate's result is true only when at least one wire number was
							// deleted on the page.
							return 0 < deletedCount;
						});
						count++;
					}
					catch (Exception ex)
					{
						SystemManager.Instance.LOGGER.Error(string.Format("一括線番削除処理中にエラー、処理スキップ : pageNodeId={0}", pageNodeId), ex);
						failedPageIds.Add(pageNodeId);
					}
				}
			}
			// Null, not an empty list, means no failures, so callers must test for null as
			// OnCommand does.
			failedPageNodeIds = (failedPageIds.Any<long>() ? failedPageIds : null);
			SystemManager.Instance.LOGGER.InfoFormat("一括線番削除処理 -- END -- : 処理ページ数={0}, 失敗={1}", count, failedPageIds.Count<long>());
			return count;
		}
	}
}
