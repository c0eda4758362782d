/*
 * Lets the user pick symbols one after another and resizes each one in turn. OnCommand runs Init,
 * then the selection loop in InternalExecute, and calls Exit in finally. Any exception is logged
 * and shown to the user. Each pass of the loop takes a selection and, inside a page transaction,
 * reads the first object id returned by DwgInfoUtils.GetLockLayerObjectIDs. If that object is a
 * ResizableDeviceSymbol, SymbolResizeExecutor resizes it. An empty selection ends the loop.
 */
using System;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Command
{
    class CmdResizeSymbol : PageCommand
    {
        [CommandMethod("EVNETO", "ResizeSymbol", CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!this.Init())
                {
                    // A failed Init skips the work, but the finally block still calls Exit.
                    return;
                }

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                InternalExecute(doc);
            }
            catch (Exception e)
            {
                SystemManager.Instance.LOGGER.Fatal("シンボルサイズ変更", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "シンボルサイズ変更", e.Message);
            }
			finally 
			{
				this.Exit();
			}
        }

        private void InternalExecute(Document doc)
        {
            var selector = new UsePickOrPromptSelector(doc.Editor)
            {
                MessageForAdding = "\nシンボルの選択:",
            };

            // The loop ends only when the user gives a null or empty selection, and each pass
            // resizes at most one symbol.
            while (true)
            {
                var res = selector.GetSelection(true);
                if (res == null || res.Count == 0)
                {
                    SystemManager.Instance.LOGGER.Warn("オブジェクトの選択無し、処理終了");
                    return;
                }

                ResizableDeviceSymbol objSymbol = null;

                // 対象取得
                CurrentPageTransaction.ExecuteThrowOnError
                    ((tran, db, pageNodeId) =>
                    {
                        var selectIds = DwgInfoUtils.GetLockLayerObjectIDs(tran, res.GetObjectIds());

                        if (0 < selectIds.Count())
                        {
                            var objId = selectIds[0];

                            // 対象シンボルを取得
                            var factory = new PageObjectFactory(tran, db, pageNodeId);

                            // Only the first returned id is used. An object that is not a
                            // ResizableDeviceSymbol gives null here, and the resize step below
                            // skips it.
                            objSymbol = factory.GetPageSymbol(objId) as ResizableDeviceSymbol;
                        }
                        else
                        {
                            SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}", res.GetObjectIds()[0].Handle);
                        }

                        return true;
                    });


                if (objSymbol != null)
                {
                    var executor = new SymbolResizeExecutor(doc, _pageInfo);
                    // The resize type comes from comparing class names, so a DuctDeviceSymbol gets
                    // Duct and every other resizable symbol gets Raceway.
                    executor.Resize(objSymbol, objSymbol.GetType().Name == typeof(DuctDeviceSymbol).Name ? SymbolResizeExecutor.eResizeType.Duct : SymbolResizeExecutor.eResizeType.Raceway);
                }
            }
        }
    }
}
