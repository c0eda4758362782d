/*
 * Runs the InsertMultiSenban command, which places or renumbers wire numbers repeatedly until the
 * user cancels. InternalExecute first works out a start number one above the highest number found
 * in both the drawing and the work database, then shows the dialog with it. The dialog's choices
 * become a StyleLineNumber and a single WireNoManager, which is used for every pass. In each pass
 * the selector's result picks a mode, and the manager then updates selected symbols, numbers
 * selected segments, or numbers wires along an auxiliary line inside a page transaction. The last
 * mode used is written back to the user settings.
 */
using System;
using System.Linq;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using EVNETO.PageObject;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    public class CmdInsertMultiSenban : PageCommand
    {
        [CommandMethod("EVNETO", "InsertMultiSenban", CommandFlags.NoHistory)]
        public override void OnCommand()
        {
            // Declared outside try so the finally block can dispose it on every path; it stays
            // null when Init fails.
            UCSReseter chuko = null;
            try
            {
                if (!Init()) return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                chuko = new UCSReseter(doc.Editor);

                // The tracker is taken before any edits and evaluated after the selection loop
                // ends, so it covers every pass.
                var tracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                this.InternalExecute(doc);

                var pageNos = tracker.Evaluate();
                if (pageNos != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(doc, null, pageNos);
                }
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("複相線番配置", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "複相線番配置", ex.Message);
            }
            finally
            {
                if (chuko != null)
                {
                    chuko.Dispose();
                }

                this.Exit();
            }
        }

        private void InternalExecute(Document doc)
        {

            var workDb = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            var editor = doc.Editor;

            EVNETOApp.SystemManager.Instance.LOGGER.Info("現在の最大の線番の値の取得");
            string errorMessage = null;

            EVNETOApp.SystemManager.Instance.LOGGER.Info("線番の初期値（現在の図面の最大値）値を取得開始");
            // For example, if the drawing's highest number is 12 and the work database's is 20,
            // the start value is 21.
            int currentMaxNo = GetCurrentMaxNumber(workDb, editor, out errorMessage);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("線番の初期値（現在の図面の最大値）値を取得完了");

            // Any failure message stops the command before the dialog and is shown to the user.
            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                Message.Show(errorMessage);
                return;
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info("複相線番ダイアログ表示");
            FormMultiSenban frmSenban = new FormMultiSenban();
            // The dialog starts from the computed number and the page style's Countup value.
            frmSenban.SetCurrentNumber(currentMaxNo, this._pageInfo.StyleLineNumber.Countup);
            frmSenban.TextHeight = this._pageInfo.StyleLineNumber.TextHeight;
            if (frmSenban.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("複相線番ダイアログ ⇒ キャンセル");
                return;
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("複相線番ダイアログ表示完了");

            EVNETOApp.SystemManager.Instance.LOGGER.Info("フォームの内容をStyleLineNumberに適用開始");



            //① ダイアログの値をStyleLineNumber化

            // 順番設定
            OrderInPage order = _pageInfo.StyleType.NumberOrder.ToEnum();

            // A new StyleLineNumber built from the page style with this page's number and
            // location; the dialog's rotation, position, text height and confirmed flag are
            // applied to it below.
            var styleLineNumber = new StyleLineNumber(this._pageInfo.StyleLineNumber, this._pageInfo.PageNumber, this._pageInfo.Location);
            
            // 角度の適用
            if (frmSenban.IsRotate)
            {
                // When rotation is requested, Rotate is set to 2 and the angle in radians is taken
                // from the dialog; otherwise the page's values stay.
                styleLineNumber.Rotate = 2;
                styleLineNumber.Radian = frmSenban.RotateRadian;
            }

            // 位置の適用
            styleLineNumber.Position = frmSenban.Position;
            // A text height of zero or less leaves the page style's height unchanged.
            if (frmSenban.TextHeight > 0.0)
            {
                styleLineNumber.TextHeight = frmSenban.TextHeight;
            }

            // 確定状態の適用
            styleLineNumber.Kakutei = frmSenban.IsKakutei;

            ////② StyleLineNumber配下の線番を管理するManagerを作成する
            var wireNoManager = new WireNoManager(
                new ComplexStyleLineNumberCreator(frmSenban.NumberCreator, frmSenban.GetCountUp(), styleLineNumber),
                styleLineNumber,
                order,
                frmSenban.UsePageOrder,
                frmSenban.IsOverwrite,
                frmSenban.SkipKakutei
            );

            // The manager's OverWriteKakutei follows the dialog's confirmed flag.
            wireNoManager.OverWriteKakutei = styleLineNumber.Kakutei;

            

            UserIO iniFileIO = new UserIO();
            // Any stored value other than 0 means auxiliary-line mode, and the default of 1 turns
            // it on.
            bool isAuxiliaryLine = iniFileIO.GetIntValue(frmSenban.Name, "auxiliaryLineMode", 1) != 0;

            EVNETOApp.SystemManager.Instance.LOGGER.Info("フォームの内容をStyleLineNumberに適用完了");

            //　処理
            var selector = new InsertMultiSenbanSelector(editor);
            // Loops until the selector reports cancel; each pass runs its own page transaction and
            // then redraws.
            while (true)
            {
                // 選択
                EVNETOApp.SystemManager.Instance.LOGGER.Info("複相線番オブジェクト選択開始");
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("複相線番オブジェクト選択：補助線モード={0}", isAuxiliaryLine);
                // The current mode is passed in, and the mode in the result is taken as the new
                // mode because the user can switch it during selection.
                var res = selector.Select(isAuxiliaryLine);
                // 処理モード判定更新: 選択側でモードモード変更可能のため
                isAuxiliaryLine = res.Mode == InsertMode.AuxiliaryLine;
                
                // Cancel is the only way out of the loop, and the settings write after the loop
                // runs only after it.
                if (res.Status.IsCancel()) break;
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SELECT mode={0}", res.Mode);

                // Auxiliary-line mode needs only the two points, so an empty value list is allowed
                // there; in other modes an empty selection restarts the loop without opening a
                // transaction.
                if (res.Mode != InsertMode.AuxiliaryLine && !res.Values.Any())
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("選択件数０件、処理スキップ : mode={0}", res.Mode);

                    continue; // エンター or エスケープ対応：複相線番選択→複相線番選択へ
                }

                EVNETOApp.SystemManager.Instance.LOGGER.Info("複相線番オブジェクト選択完了");

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("複相線番処理実行: mode={0}", res.Mode);
                CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageNodeId) =>
                {
                    switch (res.Mode)
                    {
                        case InsertMode.Senban:
                            wireNoManager.UpdateWireNo(tran, db, pageNodeId, editor, res.Values);
                            break;
                        case InsertMode.Wire:
                            wireNoManager.InsertWireNoForSegments(tran, db, pageNodeId, editor, res.Values);
                            break;
                        case InsertMode.AuxiliaryLine:
                            // The segment from the result's StartPoint to its EndPoint is handed
                            // to the manager.
                            wireNoManager.InsertAlongAuxiliaryLine(tran, db, pageNodeId, editor, new LineSegment3d(res.StartPoint, res.EndPoint));
                            break;
                    }

                    return true;
                });

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("複相線番処理実行、再選択: mode={0}", res.Mode);

                editor.UpdateScreen();
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info("Iniファイルに書き込み開始");
            // Stores the last mode used so the next run starts in it; an exception that leaves the
            // method early skips this.
            iniFileIO.SetIntValue(frmSenban.Name, "auxiliaryLineMode", (isAuxiliaryLine ? 1 : 0));
            EVNETOApp.SystemManager.Instance.LOGGER.Info("Iniファイルに書き込み完了");
        }

        /// <summary>
        /// 現在の図面から既に配置されている値の最大値を取得
        /// </summary>
        /// <param name="workDb"></param>
        /// <param name="editor"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        private int GetCurrentMaxNumber(EVNETO.Common.SQLite.DBConnection workDb, Editor editor, out string errmsg)
        {
            // Both maxima start at -1; a failure in either source sets errmsg and returns -1. On
            // success the larger value plus one is returned, so a drawing with no symbols (-1) and
            // an empty table (0) give 1.
            int workMaxNumber = -1;
            int fileMaxNumber = -1;
            try
            {
                fileMaxNumber = GetCurrentMaxNumberFromDwg(editor);
            }
            catch (Exception ex)
            {
                errmsg = "現在の図面からの最大の線番の値の取得に失敗";
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal(errmsg, ex);
                return -1;
            }

            try
            {
                // The long from the database is narrowed to int.
                workMaxNumber = (int)GetMaxNumberFromWorkDB(workDb);
            }
            catch (Exception ex)
            {
                errmsg = "ワークDBからの最大の線番の値の取得に失敗";
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal(errmsg, ex);
                return -1;
            }

            errmsg = null;
            return Math.Max(fileMaxNumber, workMaxNumber) + 1;
        }


        /// <summary>
        /// ワークDBから線番の最大の番号を取得
        /// </summary>
        /// <param name="workDb"></param>
        /// <returns></returns>
        private long GetMaxNumberFromWorkDB(EVNETO.Common.SQLite.DBConnection workDb)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルのMAX(Number)の値を取得開始");
            // MAX over no rows yields NULL, which arrives as DBNull and is mapped to 0.
            object scalar = workDb.ExecuteScaler("SELECT MAX(Number) FROM DWG_SenbanSymbol");
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルのMAX(Number)の値を取得完了");

            if (scalar != null && !(scalar is System.DBNull))
            {
                // The cast unboxes a long; any other boxed type throws InvalidCastException, which
                // GetCurrentMaxNumber catches.
                return (long)scalar;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the largest Number among the wire-number symbols read through ReadThrowOnError,
        /// or -1 when there are none.
        /// </summary>
        private int GetCurrentMaxNumberFromDwg(Editor editor)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info("図面中から現在の最大の線番の値を取得開始");
            int maxNo = -1;
            // maxNo is captured by the lambda and assigned inside it.
            CurrentPageTransaction.ReadThrowOnError((tran, db, pageNodeId) =>
                {
                    var senbans = WireNoUtils.GetAllWireNoSymbols(tran, db, editor);
                    if (senbans.Any())
                    {
                        maxNo = senbans.Max(elem => elem.Number);
                    }

                    EVNETOApp.SystemManager.Instance.LOGGER.Info("図面中から現在の最大の線番の値を取得完了");
                    return true;
                });
            EVNETOApp.SystemManager.Instance.LOGGER.Info("図面中から現在の最大の線番の値を取得完了");
            return maxNo;
        }

    }
}
