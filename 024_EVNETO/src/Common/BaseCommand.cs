/*
 * Provides a base for commands. Init stops a command when the system is not authorized, or when a
 * page-only command runs with no current page; otherwise it logs a start line naming the runtime
 * type. Exit logs the matching end line. IsStartUp sorts a document into a DrawKind by the markers
 * it carries and rejects any marked kind other than the one expected.
 */
namespace EVNETO.Common
{
    using Itjp.Ijcad.ApplicationServices.Core;
    using Itjp.Ijcad.ApplicationServices;
    using Itjp.Ijcad.DatabaseServices;
    using Itjp.Ijcad.Runtime;
    using EVNETO.Common.EVNETOApp;
    using EVNETO.Common.Interaction;
    using EVNETO.Common.Utility;
    using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

    public abstract class BaseCommand
    {
        /// <summary>
        /// ページ図面以外で実行できないコマンドはfalseを設定
        /// </summary>
        public bool _isUsableOutsidePage = true;


        public virtual void OnCommand() { }

        /// <summary>
        /// ページ図面以外での動作の可否
        /// </summary>
        /// <returns></returns>
        protected virtual bool Init()
        {
            // When the system is not authorized, the command stops without writing anything to the
            // editor, unlike the page check below.
            if (!EVNETOApp.SystemManager.Instance.Authorize)
            {
                return false;
            }

            // The page check applies only when a subclass sets _isUsableOutsidePage to false. With
            // the default true, only the authorization test can stop the command.
            if (!this._isUsableOutsidePage && EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage() == null)
            {
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nこのコマンドはページ図面上で動作します。ページ図面を開いた後、コマンドを実行してください。");
                return false;
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info(string.Format("Start Command:{0}", this.GetType()));

            return true;
        }


        protected virtual bool Exit()
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info(string.Format("End Command:{0}", this.GetType()));

            return true;
        }
        /// <summary>
        /// 開く/挿入後のドキュメントが対象のドキュメントかチェックしエラーのメッセージを出す
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="cmdTitle"></param>
        /// <param name="valid"></param>
        /// <returns></returns>
        protected bool IsStartUp(Document doc, string cmdTitle, DrawKind valid)
        {
            // The tests run in a fixed order and each match overwrites the previous one, so a
            // drawing with several markers takes the last match. Setten wins over Symbol, Symbol
            // over Zuwaku, Zuwaku over Form, and Form over Page.
            DrawKind kind = DrawKind.None;
            if (EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc) != null)
            {
                kind = DrawKind.Page;
            }

            var db = doc.Database;
            if (Utility.DwgDictionaryUtils.LoadReportFormDictionary(db) != null)
            {
                kind = DrawKind.Form;
            }

            if (Utility.DwgDictionaryUtils.LoadZuwakuDictionary(db) != null)
            {
                kind = DrawKind.Zuwaku;
            }

            if (Utility.DwgDictionaryUtils.LoadPageSymbolDictionary(db) != null)
            {
                kind = DrawKind.Symbol;
            }

            if (Utility.DwgDictionaryUtils.LoadSettenFormDictionary(db))
            {
                kind = DrawKind.Setten;
            }

            // A drawing with none of the markers counts as ordinary and passes whatever valid is.
            if (kind == DrawKind.None) { return true; }

            // Any classified kind other than valid is rejected, with an error dialog that includes
            // cmdTitle.
            if (kind != valid)
            {
                EVNETO.Common.Interaction.Message.ErrorFormat("現在のファイルはページ図面です。\n{0}は挿入できません。\n\n通常のdwgファイルに挿入してください。", new string[] { cmdTitle });
                return false;
            }

            return true;
        }


        protected bool IsBatch
        {
            get;
            set;
        }

        public enum DrawKind
        {
            None,
            Page,
            Symbol,
            Form,
            Zuwaku,
            Setten
        }
    }
}
