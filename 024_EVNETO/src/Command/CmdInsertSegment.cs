/*
 * Draws one wiring segment on the active page and keeps related pages in step. A
 * WatariSymbolTracker is taken before drawing and evaluated afterwards, so the drawing has to
 * happen between those two calls. A SegmentDrawer draws a single segment while a UCSReseter is
 * active. If drawing fails, the step is undone; if it succeeds, any file names the tracker reports
 * go to ConnectedPageUpdater. Exit runs on every path, including early returns and exceptions.
 */
using System;
using Itjp.Ijcad.ApplicationServices;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;

namespace EVNETO.Command
{
    /// <summary>
    ///配線の線を描く
    /// </summary>
    public class CmdInsertSegment : PageCommand
    {
        /// <summary>
        /// Adds nothing to the base checks; it returns false only when base.Init refuses, and
        /// OnCommand then stops before touching the drawing.
        /// </summary>
        protected override bool Init()
        {
            if (!base.Init())
                return false;

            return true;
        }

        /// <summary>
        /// [配線（範囲指定）]ボタンからのコマンド実装
        /// </summary>
        [Itjp.Ijcad.Runtime.CommandMethod("EVNETO", "InsertSegment", Itjp.Ijcad.Runtime.CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                // Taken before SegmentDrawer runs, while the page is still in its pre-draw state;
                // Evaluate at the end reads it afterwards.
                WatariSymbolTracker tracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                //
                //描画
                //
                var config = new SegmentDrawConfig();
                // One segment with horizontal start and zero intervals is a single-line draw with
                // no spacing between lines.
                config.NumSegments = 1;
                config.MultiSegmentStartFlg = MultiSegmentsStartFlg.Horizontal;
                config.HorizontalInterval = 0;
                config.VerticalInterval = 0;

                bool result = false;
                using (new UCSReseter(doc.Editor)) //配線ツールを用いて配線を描いたとき、座標系がどこかに行ってしまうのを直す。
                {
                    var drawer = new SegmentDrawer(_pageInfo, false);
                    drawer.Init();
                    // Draw's false result is the only signal that triggers the undo below; the
                    // UCSReseter is disposed when the using block exits, whether Draw returns or
                    // throws.
                    result = drawer.Draw(config);
                }

                //
                //ロールバック
                //
                if (!result)
                {
                    SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                    // The trailing space submits UNDO with count 1 on the command line; the string
                    // is queued and runs after this command returns.
                    doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                    return;
                }

                //
                //裏図面更新
                //
                var relatedFileNames = tracker.Evaluate();
                if (relatedFileNames != null)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    // Related file names go in the second argument here with the third null, while
                    // the wire-number command passes them in the third.
                    ConnectedPageUpdater.ExecuteCommand(doc, relatedFileNames, null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown to the user but not rethrown, so finally's Exit
                // still runs.
                SystemManager.Instance.LOGGER.Fatal("配線", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                    new object[] { "配線", ex.Message });
            }
            finally
            {
                Exit();
            }
        }

    }
}
