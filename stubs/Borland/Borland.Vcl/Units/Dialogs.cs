// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Dialogs): message dialogs, shown as WinForms message boxes.
using System;
using System.Windows.Forms;

namespace Borland.Vcl.Units
{
    public sealed class Dialogs
    {
        public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;

        /// <summary>Shows the dialog and gives its modal result; a caller without a desktop (a test) may put its own answerer here.</summary>
        public static Func<string, TMsgDlgType, TMsgDlgButtons, int> Show = ShowBox;

        private static int ShowBox(string message, TMsgDlgType type, TMsgDlgButtons buttons)
        {
            MessageBoxIcon icon;
            switch (type)
            {
                case TMsgDlgType.mtError: icon = MessageBoxIcon.Error; break;
                case TMsgDlgType.mtWarning: icon = MessageBoxIcon.Warning; break;
                case TMsgDlgType.mtConfirmation: icon = MessageBoxIcon.Question; break;
                case TMsgDlgType.mtInformation: icon = MessageBoxIcon.Information; break;
                default: icon = MessageBoxIcon.None; break;
            }
            bool yes = (buttons & TMsgDlgButtons.mbYes) != 0, no = (buttons & TMsgDlgButtons.mbNo) != 0, cancel = (buttons & TMsgDlgButtons.mbCancel) != 0;
            MessageBoxButtons mb;
            // Buttons become the nearest WinForms set, so ones such as mbYesToAll are dropped;
            // Delphi shows exactly the requested buttons.
            if (yes && no) mb = cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            else if ((buttons & (TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbRetry | TMsgDlgButtons.mbIgnore)) == (TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbRetry | TMsgDlgButtons.mbIgnore)) mb = MessageBoxButtons.AbortRetryIgnore;
            else if ((buttons & TMsgDlgButtons.mbRetry) != 0 && cancel) mb = MessageBoxButtons.RetryCancel;
            else mb = cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            switch (MessageBox.Show(message, System.Windows.Forms.Application.ProductName, mb, icon))
            {
                case DialogResult.OK: return mrOk;
                case DialogResult.Cancel: return mrCancel;
                case DialogResult.Abort: return mrAbort;
                case DialogResult.Retry: return mrRetry;
                case DialogResult.Ignore: return mrIgnore;
                case DialogResult.Yes: return mrYes;
                case DialogResult.No: return mrNo;
                default: return mrNone;
            }
        }

        /// <summary>
        /// helpContext is ignored in this stub, unlike Delphi.
        /// </summary>
        public static int MessageDlg(string message, TMsgDlgType type, TMsgDlgButtons buttons, int helpContext)
        {
            return Show(message, type, buttons);
        }

        public static void ShowMessage(string message)
        {
            Show(message, TMsgDlgType.mtCustom, TMsgDlgButtons.mbOK);
        }
    }
}
