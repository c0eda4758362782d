/*
 * Holds the state that line-number set and reset commands share: target page ids, the owning
 * project, its line-number style and its database path. Derived commands call Initialize to clear
 * these fields, SetPageInfo to fill them from the project tree's current page selection, and
 * DoExit to finish through the base command's Exit. In interactive mode, SetPageInfo also has the
 * user confirm and saves the open drawings of the current project before the project data is read.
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
using System.Collections.Generic;
using System.Linq;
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
    /// 線番設定・リセットベース
    /// </summary>
    public abstract class CmdSenbanSetBase : BaseCommand
    {
        #region メンバー

        /// <summary>対象のページノードIDリスト</summary>
        protected List<NodeId> aryPageId = new List<NodeId>();

        /// <summary>プロジェクト</summary>
        protected ProjectNode project = new ProjectNode();

        /// <summary>プロジェクト線番設定</summary>
        protected StyleLineNumber projectStyle = new StyleLineNumber();

        /// <summary>データベースファイルパス</summary>
        protected string DatabasePath = "";

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected void Initialize()
        {
            aryPageId.Clear();
            projectStyle = new StyleLineNumber();
            DatabasePath = "";
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        protected void DoExit()
        {
            Exit();
        }
        /// <summary>
        /// ページ情報を取得
        /// </summary>
        /// <param name="isMessage">メッセージフラグ</param>
        /// <returns>成功フラグ</returns>
        protected bool SetPageInfo(bool isMessage)
        {
            SystemManager.Instance.LOGGER.Info("選択されたページのNodeId取得開始");
            var lstSelectedPages = SystemManager.Instance.ProjectTreeManager.GetSelectedPages(this.IsBatch, null);

            // A null result and an empty result are both treated as no selection; the error dialog
            // depends on isMessage, but false is returned either way.
            if (lstSelectedPages == null || !lstSelectedPages.Any())
            {
                if (isMessage)
                {
                    Message.Error("対象の図面を選択してください。");
                }

                return false;
            }
            SystemManager.Instance.LOGGER.Info("選択されたページのNodeId取得完了");

            // The field is replaced here, before the confirmation and project checks below, so it
            // already holds the new selection even if a later step returns false.
            this.aryPageId = lstSelectedPages.ToList();

            // プロジェクト設定でのオープン図面保存を行います
            if (!this.IsBatch)
            {
                // Only interactive runs ask; cancelling aborts before any open drawing is saved.
                if (!ProjectMenuCommandUtils.ConfirmFileOpened())
                {
                    SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、線番一括処理中断");
                    return false;
                }

                SystemManager.Instance.LOGGER.Info("開いているページの保存開始");
                // The saved-page count is used only for the log line below.
                int count = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
                SystemManager.Instance.LOGGER.Info("開いているページの保存完了");
                SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", count);
            }

            // 選択したページのプロジェクトオブジェクトを取得
            SystemManager.Instance.LOGGER.Info("プロジェクト取得開始");
            // The project comes from the first selected page alone; the other selected pages are
            // not checked against it.
            var prjNode = this.aryPageId.First().GetParentProjectId().GetObject() as ProjectNode;

            // The as-cast gives null when the parent object is not a ProjectNode, which ends the
            // method with an error and leaves project, style and path unchanged.
            if (prjNode == null)
            {
                Message.Error("プロジェクトの取得に失敗しました。");
                return false;
            }

            // プロジェクトを取得
            this.project = prjNode;

            // プロジェクトの線番設定を取得
            this.projectStyle = prjNode.StyleLineNumber;

            // プロジェクトDBパスを取得
            this.DatabasePath = prjNode.DBPath;
            SystemManager.Instance.LOGGER.Info("プロジェクト取得完了");

            return true;
        }

        #endregion
    }
}
