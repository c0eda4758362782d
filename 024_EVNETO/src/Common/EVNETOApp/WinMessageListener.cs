/*
 * Subclasses a document window by handle and watches for WM_PARENTNOTIFY messages that report a
 * left-button press on a child window. On such a press, when a document is active and its
 * spec-holder mark is not yet flagged as clicked, it asks CmdSpecHolder.OnClick whether the
 * current cursor position hits the mark. On a hit it sets the flag and queues a cancel string on
 * the command line. Other messages, and clicks handled while a document is active, then go to the
 * default window procedure.
 */
using System;
using EVNETO.Command.Helper;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Common.EVNETOApp
{
    /// <summary>
    /// 各種メッセージを拾うリスナー
    /// </summary>
    class WinMessageListener : System.Windows.Forms.NativeWindow, IDisposable
    {
        // コンストラクタ
        public WinMessageListener(IntPtr hwnd)
        {
            // A zero handle leaves the listener unattached. ExtendApplication creates it this way
            // and assigns a real handle when a document is activated.
            if (hwnd != IntPtr.Zero)
            {
                AssignHandle(hwnd);
            }
        }

        // 後始末
        public void Dispose()
        {
            ReleaseHandle();
        }

        // メッセージ処理コールバック関数
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_PARENTNOTIFY = 0x0210;
            const int WM_LBUTTONDOWN = 0x0201;

            // MousePosition is read in screen coordinates at handling time, not taken from the
            // message's LParam.
            if (m.Msg == WM_PARENTNOTIFY && m.WParam.ToInt32() == WM_LBUTTONDOWN)
            {
                // アクティブなドキュメントを取得
                Document doc = IJCApp.DocumentManager.MdiActiveDocument;
                if (doc == null)
                {
                    return;
                }

                // Once the flag is set, later clicks on the same document skip OnClick until
                // something clears the flag.
                if (!ExtendApplication.SpecHolderMarkManager.GetSpecHolderMarkClicked(doc))
                {
                    if (Command.PatternBox.CmdSpecHolder.OnClick(doc, System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y))
                    {
                        ExtendApplication.SpecHolderMarkManager.SetSpecHolderMarkClicked(doc, true);

                        // 取り消し
                        doc.SendStringToExecute(UnmanagedFunc.CANCELCMD, true, false, false);
                    }
                }
            }
            base.WndProc(ref m);
        }
    }
}
