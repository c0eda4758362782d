/*
 * PageCommand is a base for commands that only run while a page drawing is open. Init gets the
 * current page node, then runs the base command's Init, then gets a transaction manager for that
 * page. Last, it rejects the command when any layer in unlockLayers is locked. Init stops at the
 * first step that fails; later steps rely on the _pageInfo and CurrentPageTransaction set by
 * earlier ones.
 */
using System.Collections.Generic;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.EditorInput;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Rectangle = System.Drawing.Rectangle;

namespace EVNETO.Common.Page
{
    public abstract class PageCommand : BaseCommand
    {
        protected PageNode _pageInfo;

        /// <summary>
        /// 現時点でのページデータベースのトランザクション
        /// </summary>
        public PageTransactionManager CurrentPageTransaction { get; private set; }
        /// <summary>
        /// 該当のページを開いて必要な知識を確かめる
        /// </summary>
        /// <returns></returns>
        protected override bool Init()
        {
            // ページ知識を取得
            _pageInfo = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage();
            // With no current page, base.Init is never called and a fatal entry is always logged;
            // the editor hint depends on _showWarningMessage.
            if (_pageInfo == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("Fatal Command:{0} :ページ情報が取得できない", GetType());

                if (_showWarningMessage)
                {
                    Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(
                        "\nこのコマンドはページ図面上で動作します。ページ図面を開いた後、コマンドを実行してください。");
                }
                return false;
            }

            // 共通知識取得
            if (base.Init() == false)
            {
                return false;
            }

            // トランザクションマネージャを取得
            CurrentPageTransaction = PageTransactionManager.GetForCurrentPage(_pageInfo, false);

            //処理対象の画層がロックされていたらエラーになる様に修正
            if (!CurrentPageTransaction.Read(
                (tran, db, pageId) =>
                {
                    // The check runs inside a read on the page database, and the first locked
                    // layer shows an error and ends the loop. CurrentPageTransaction stays set
                    // even when Init fails here.
                    foreach (var layerName in unlockLayers)
                    {
                        if (DwgInfoUtils.IsLayerLock(tran, db, layerName))
                        {
                            Message.ErrorFormat("{0}画層のロックを解除してから実行してください。", layerName);
                            EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat(
                                "Fatal Command:{0} :{1}画層のロックを解除していない", GetType(), layerName);
                            return false;
                        }
                    }
                    return true;
                }))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Setting this to false suppresses only the editor hint; the log entry is still written.
        /// </summary>
        public bool _showWarningMessage=true;
        /// <summary>
        /// The list is static and shared, so every derived command checks the same layers, and a
        /// change to it affects all of them.
        /// </summary>
        public static readonly List<string> unlockLayers = new List<string>()
        {
            "WIRENO"
        };
    }
}
