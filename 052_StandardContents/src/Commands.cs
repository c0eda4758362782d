/*
 * Registers the GMSTEEL command, which shows the standard contents dialog and inserts the chosen
 * block into the active drawing. The command stores its content type in the static Type property,
 * runs the shared dialog loop, then clears Type again. Each OK from the dialog creates a block and
 * places it inside its own transaction. Only an Escape during placement reopens the dialog; every
 * other outcome ends the loop and closes the window. Settings is built once in Initialize and
 * applied to every new window, so Initialize must run before any command.
 */
using System;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Windows;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using CreateContents = StandardContents.CreateContents;
using StandardContents.Data;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace StandardContents
{
    class Commands : IExtensionApplication
    {
        /// <summary>
        /// Created in Initialize and shared by every command run, so default values carry over
        /// between runs.
        /// </summary>
        private static WindowSettings Settings { get; set; }

        /// <summary>
        /// タイプ指定
        /// </summary>
        private static StandardContentsType? Type { get; set; } = null;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            Settings = new WindowSettings();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {

        }

        /// <summary>
        /// 標準コンテンツ挿入
        /// </summary>
        public void StandardContents()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;

            StandardContentsWindow mainWindow = new StandardContentsWindow();

            // Envからデフォルトの値を取得
            mainWindow.WindowSetting(Settings);

            // Type is null unless a command such as ShapedSteel set it before calling here.
            mainWindow.TabItems_Visibility(Type);

            // Repeats only through the continue on Cancel; every other path breaks out.
            while (true)
            {
                // Dialog ModalTrue
                Application.ShowModalWindow(Application.MainWindow.Handle, mainWindow, true);

                // キャンセルボタン、バツボタンが押された時
                if (mainWindow.Result == false)
                    break;

                // Both usings end on each pass, so a continue disposes the transaction and
                // operation before the dialog reopens.
                using (Transaction ts = doc.TransactionManager.StartTransaction())
                using (StandardContents.CreateContents.CreateStandardContentsBlock operation
                    = new StandardContents.CreateContents.CreateStandardContentsBlock(doc, ts, mainWindow.Parameter))
                {
                    // If the block cannot be created, the transaction is aborted and the dialog is
                    // not shown again.
                    if (!operation.CreateBlockReference())
                    {
                        ts.Abort();
                        break;
                    }

                    CreateContents.CreateStandardContentsBlock.InsertResult resultType = operation.InsertBlockReference();

                    switch (resultType)
                    {
                        // データ配置
                        case CreateContents.CreateStandardContentsBlock.InsertResult.OK:
                            ts.Commit();
                            break;

                        // ESCキャンセル
                        case CreateContents.CreateStandardContentsBlock.InsertResult.Cancel:
                            ts.Abort();
                            // Escape during placement discards this attempt and reopens the dialog
                            // with its previous input.
                            continue;

                        // 指定データ無し
                        case CreateContents.CreateStandardContentsBlock.InsertResult.NoData:
                        // NoData and any unknown result abort the transaction, just like the
                        // default case.
                        default:
                            ts.Abort();
                            break;
                    }

                    // A break inside the switch only leaves the switch, so this break is what ends
                    // the while loop after OK or NoData.
                    break;
                }
            }

            mainWindow.Close();
        }

        [CommandMethod("GMSTEEL")]
        public void ShapedSteel()
        {
            Type = StandardContentsType.ShapedSteel;

            StandardContents();

            // Cleared so that a later call does not inherit the shaped steel type.
            Type = null;
        }
    }
}
