/*
 * Runs the line-number reset command. After the base setup succeeds, it clears the shared fields
 * and uses SetPageInfo to collect the selected pages and their project. It then opens a dialog
 * seeded with the project's line-number style and passes the confirmed style and the page ids to a
 * SenbanExecutor bound to the project's database path. Every exit writes the same closing editor
 * message, and the finally block runs DoExit however the method leaves, including after an
 * exception that is logged and shown.
 */
using System.Timers;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using System;
using ApplicationServices = Itjp.Ijcad.ApplicationServices;
using System.Windows.Forms;
using OfficeOpenXml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Itjp.Ijcad.Geometry;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Microsoft.VisualBasic.FileIO;
using Message = EVNETO.Common.Interaction.Message;
using static System.Net.Mime.MediaTypeNames;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番リセット
    /// </summary>
    public class CmdSenbanReset : CmdSenbanSetBase
    {
        #region メソッド

        /// <summary>
        /// コマンドメソッド
        /// </summary>
        [CommandMethod("EVNETO", "SenbanReset", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                // 初期化処理
                if (!Init())
                {
                    // This return is inside the try, so the finally block still calls DoExit even
                    // when Init fails.
                    return;
                }

                // Must run after Init and before SetPageInfo, because it empties the page ids,
                // style and database path that SetPageInfo fills, so nothing from earlier use of
                // this instance carries into this run.
                Initialize();

                ApplicationServices.Document doc = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                doc.Editor.WriteMessage("\n" + "線番リセット処理実行中...");

                SystemManager.Instance.LOGGER.Info("ページ情報の取得開始");
                // ページ情報を取得
                if (!SetPageInfo(true))
                {
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    SystemManager.Instance.LOGGER.Info("ページ情報の取得完了");

                    return;
                }
                SystemManager.Instance.LOGGER.Info("ページ情報の取得完了");

                // 線番記号設定ダイアログ表示
                EVNETO.GUI.FormSenbanReset dialog = new EVNETO.GUI.FormSenbanReset();
                // The dialog starts from the project's stored style; whatever dialog.Senban holds
                // after OK is what gets executed.
                dialog.Senban = projectStyle;

                SystemManager.Instance.LOGGER.Info("フォーム出力開始");
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    SystemManager.Instance.LOGGER.Info("フォーム出力完了");
                    return;
                }
                SystemManager.Instance.LOGGER.Info("フォーム出力完了");

                // The executor works on the database path and page ids captured by SetPageInfo, so
                // the targets are set before Execute.
                var executor = new SenbanExecutor(DatabasePath);
                executor.SetTargetPageIds(aryPageId);
                if (!executor.Execute(dialog.Senban))
                {
                    // A false result from Execute is reported here; exceptions it throws go to the
                    // catch block instead.
                    Message.Error("線番のリセットに失敗しました。");
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    return;
                }

                doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
            }   
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("線番リセット", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "線番リセット", ex.Message);
            }
            finally
            {
                DoExit();
            }
        }

        #endregion
    }
}
