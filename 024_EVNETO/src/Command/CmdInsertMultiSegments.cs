/*
 * Runs the InsertMultiSegments command, which draws several wire segments at once. After the
 * dialog closes with OK, the count, start mode and spacing are read back from the user settings
 * stored under the form's name. GetCountNum and GetStartFlg convert the stored indices, and the
 * resulting config goes to SegmentDrawer while the UCS is reset. A failed draw is rolled back with
 * an UNDO command, while a successful one triggers the connected-page update from the tracker
 * taken beforehand.
 */
using System;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.GUI;
using EVNETO.Common.Interaction;
using EVNETO.Common.Ini;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    public class CmdInsertMultiSegments : PageCommand
    {
        /// <summary>
        /// Adds nothing to the base Init and simply returns its result.
        /// </summary>
        protected override bool Init()
        {
            if (!base.Init())
            {
                return false;
            }

            return true;
        }

        [CommandMethod("EVNETO", "InsertMultiSegments", CommandFlags.NoHistory)]
        public override void OnCommand()
        {
            try
            {
                //初期化処理
                if (!Init())
                {
                    return;
                }

                FormMultiSegments mForm = new FormMultiSegments();
                // Cancelling returns before the tracker is created or anything is drawn; Exit
                // still runs in finally.
                if (mForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    //未実行で終了
                    return;
                }

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var tracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                //値の取得
                UserIO iniFileIO = new UserIO();
                // Spacing defaults to 5.0 when no value is stored; decimal.Parse uses the current
                // culture and throws on text it cannot read, which is caught below.
                decimal dblSpan = decimal.Parse(iniFileIO.GetValue(mForm.Name, "numSpan", "5" + "." + "0"));
                // With the defaults, start index 0 maps to Horizontal and count index 3 maps to
                // three segments.
                int nStartIndex = iniFileIO.GetIntValue(mForm.Name, "gBoxStart", 0);
                int nCountIndex = iniFileIO.GetIntValue(mForm.Name, "gBoxCount", 3);

                //作成する配線の情報
                SegmentDrawConfig setting = new SegmentDrawConfig();
                setting.NumSegments = GetCountNum(nCountIndex);
                setting.MultiSegmentStartFlg = GetStartFlg(nStartIndex);
                setting.HorizontalInterval = dblSpan;
                // The same spacing is used in both directions.
                setting.VerticalInterval = dblSpan;

                bool success = false;
                // The using block disposes the UCSReseter after drawing, even if Draw throws.
                using (var chuko = new Common.Utility.UCSReseter(doc.Editor))
                {

                    //作図開始
                    SegmentDrawer drawer = new SegmentDrawer(this._pageInfo, true);
                    drawer.Init();
                    success = drawer.Draw(setting);
                }

                if (!success)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                    // Sends UNDO 1 to the command line to roll back the drawer's work; the string
                    // is queued, so it runs after this command finishes.
                    doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                    return;
                }

                var pageNos = tracker.Evaluate();
                if (pageNos != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    // Here the page numbers go in the second argument, unlike in the wire-number
                    // commands.
                    ConnectedPageUpdater.ExecuteCommand(doc, pageNos, null);
                }
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("配線（複数）", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "配線（複数）", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// Maps the stored count value to a segment count: 2, 3 and 4 map to themselves, and any
        /// other value, such as 1 or 5, throws NotImplementedException, which OnCommand reports as
        /// an error.
        /// </summary>
        private int GetCountNum(int eCount)
        {
            int nCount = 0;

            switch (eCount)
            {
                case 2:
                    nCount = 2;
                    break;
                case 3:
                    nCount = 3;
                    break;
                case 4:
                    nCount = 4;
                    break;
                default:
                    throw new NotImplementedException($"未対応のCountNumです。[{eCount}]");
            }

            return nCount;
        }

        /// <summary>
        /// Maps the stored start indices 0 to 3 onto Horizontal, Vertical, Symbol and Wire in that
        /// order; any other index throws.
        /// </summary>
        private MultiSegmentsStartFlg GetStartFlg(int eFlg)
        {
            MultiSegmentsStartFlg eRet = MultiSegmentsStartFlg.Horizontal;

            switch (eFlg)
            {
                case 0:
                    eRet = MultiSegmentsStartFlg.Horizontal;
                    break;
                case 1:
                    eRet = MultiSegmentsStartFlg.Vertical;
                    break;
                case 2:
                    eRet = MultiSegmentsStartFlg.Symbol;
                    break;
                case 3:
                    eRet = MultiSegmentsStartFlg.Wire;
                    break;
                default:
                    throw new NotImplementedException($"未対応のStartFlgです。[{eFlg}]");
            }

            return eRet;
        }
    }
}
