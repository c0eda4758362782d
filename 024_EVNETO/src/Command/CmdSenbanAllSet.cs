/*
 * Places line numbers in bulk on the pages prepared by SetPageInfo(true). After Init and
 * Initialize, it sets the style's start number one past the executor's current maximum. It then
 * passes the used line numbers and their strings to FormSenban. When the user presses OK,
 * SenbanExecutor runs over aryPageId with IsReset off. Each return path writes the end message to
 * the editor, and DoExit runs in finally.
 */
using System;
using System.Collections.Generic;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.GUI;
using EVNETO.Command.Helper;

using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// 一括線番配置
    /// </summary>
    public class CmdSenbanAllSet : CmdSenbanSetBase
    {
        [CommandMethod("EVNETO", "SenbanAllSet", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                Initialize();

                var doc = Application.DocumentManager.MdiActiveDocument;
                doc.Editor.WriteMessage("\n一括線番配置処理実行中...");

                // A false return ends the command before any dialog is shown or any executor is
                // built.
                if (!this.SetPageInfo(true))
                {
                    doc.Editor.WriteMessage("\n一括線番配置処理終了");
                    return;
                }

                // Executer
                var _Senban = new SenbanExecutor(DatabasePath);

                // For example, if GetMaxNumber returns 120, the dialog starts at 121, so new
                // numbers continue after the existing ones.
                projectStyle.StartNumber = _Senban.GetMaxNumber() + 1;

                //不使用線番取得
                List<int> _UsedLineNumbers = CmdSenbanBase.GetUsedLineNumbers();

                // ダイアログ表示
                var dlg = new FormSenban(project, projectStyle, FormSenban.ExecMode.Create);

                dlg.UsedSenban.AddRange(_UsedLineNumbers);

                //不使用線番文字列取得
                List<string> usedLineNumberString = CmdSenbanBase.GetUsedLineNumbersString();

                //不使用線番表記リスト設定
                dlg.UsedSenbanString.AddRange(usedLineNumberString);

                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.Editor.WriteMessage("\n一括線番配置処理終了");
                    return;
                }

                // 決定されたレイアウトで保存
                _Senban.SetTargetPageIds(aryPageId);
                _Senban.IsReset = false;

                // The dialog's confirmation flag is copied onto the style before Execute, because
                // Execute receives only the style object.
                dlg.StyleLineNumber.Kakutei = dlg.IsKakutei;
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
                // DoExit runs alike on success, cancel, failure and exception.
                DoExit();
            }
        }
    }
}
