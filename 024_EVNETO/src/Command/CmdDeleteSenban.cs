/*
 * Deletes and resets every wire number on the current page once FormDeleteSenban is confirmed,
 * passing on whether Kakutei symbols are included.
 */
using System;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.GUI;
using DialogResult = System.Windows.Forms.DialogResult;
using SystemManager = EVNETO.Common.EVNETOApp.SystemManager;

namespace EVNETO.Command
{
	public class CmdDeleteSenban : PageCommand
	{
		[CommandMethod("EVNETO", "DeleteSenban", CommandFlags.NoPaperSpace)]
		public override void OnCommand()
		{
			try
			{
				// Exit runs in finally even when Init fails or the dialog is cancelled.
				if (base.Init())
				{
					this.InternalExecute();
				}
			}
			catch (Exception ex)
			{
				SystemManager.Instance.LOGGER.Fatal("線番削除（ページ内全削除）", ex);
				Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[]
				{
					"線番削除（ページ内全削除）",
					ex.Message
				});
			}
			finally
			{
				this.Exit();
			}
		}

		private void InternalExecute()
		{
			FormDeleteSenban formDeleteSenban = new FormDeleteSenban();
			if (formDeleteSenban.ShowDialog() != DialogResult.OK)
			{
				SystemManager.Instance.LOGGER.Info("一括線番削除ダイアログ ⇒ キャンセル");
			}
			else
			{
				bool skipKakutei = !formDeleteSenban.IsDeleteKakutei();
				// The delegate always returns true, even when nothing was deleted. The
				// project-wide command instead returns whether the deleted count was positive.
				CurrentPageTransaction.ExecuteThrowOnError(delegate(Transaction tran, Database db, long pageNodeId)
				{
					WireNoUtils.DeleteAndResetAllWireNo(tran, db, pageNodeId, skipKakutei);
					return true;
				});
			}
		}
	}
}
