// Stand-in for the host application's message boxes: a plain version that shows nothing modal (the runner runs
// unattended) and writes each message to standard error, keeping the last one for whoever looks.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public static class VceMessageBox
    {
        /// <summary>The text of the last message shown.</summary>
        public static string LastMessage { get; private set; }

        public static void ShowWarning(string text) => Write("warning", text);

        public static void ShowError(string text) => Write("error", text);

        public static void ShowError(IWin32Window owner, string text) => Write("error", text);

        /// <summary>Nobody answers an unattended question: it counts as cancelled.</summary>
        public static DialogResult ShowQuestion(IWin32Window owner, string text)
        {
            Write("question", text);
            return DialogResult.Cancel;
        }

        private static void Write(string kind, string text)
        {
            LastMessage = text;
            Console.Error.WriteLine(kind + ": " + text);
        }

        /// <summary>Shows the message; nobody answers it unattended: OK where it is the only button, else the answer that
        /// goes no further (Cancel, No or Abort).</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Write(icon.ToString().ToLowerInvariant(), caption + ": " + text);
            return Unanswered(buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(text, caption, buttons, MessageBoxIcon.None);

        public static void ShowError(string text, string caption) => Write("error", caption + ": " + text);

        public static void ShowInformation(string text) => Write("information", text);

        public static void ShowMessage(string text, string caption) => Write("message", caption + ": " + text);

        public static DialogResult ShowQuestionOKCancel(IWin32Window owner, string text, string caption) => Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

        public static DialogResult ShowQuestionYesNo(IWin32Window owner, string text, string caption) => Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static DialogResult ShowQuestionYesNoCancel(IWin32Window owner, string text, string caption) => Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        public static DialogResult ShowWarningOKCancel(string text) => Show(text, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

        /// <summary>A warning asking yes or no (defaultNo: No is the default answer; unattended the answer is No either way).</summary>
        public static DialogResult ShowWarningYesNo(IWin32Window owner, string text, string caption, bool defaultNo) => Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

        /// <summary>A message window that stays open while the caller works; the caller closes it.</summary>
        public static Form ShowModeless(IWin32Window owner, string text, string caption, MessageBoxIcon icon)
        {
            Write(icon.ToString().ToLowerInvariant(), caption + ": " + text);
            var form = new Form { Text = caption, ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            form.Show(owner);
            return form;
        }

        private static DialogResult Unanswered(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OK: return DialogResult.OK;
                case MessageBoxButtons.YesNo: return DialogResult.No;
                case MessageBoxButtons.AbortRetryIgnore: return DialogResult.Abort;
                default: return DialogResult.Cancel;
            }
        }
        public static void ShowWarning(IWin32Window owner, string text, string caption) => Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>Shows the message (written to the console, as the other messages).</summary>
        public static DialogResult Show(string text)
        {
            Write("information", text);
            return DialogResult.OK;
        }

        /// <summary>A question yes or no over another owner (e.g. the host's main window); unattended the answer is No.</summary>
        public static DialogResult ShowQuestionYesNo(object owner, string text, string caption) => Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        /// <summary>Nobody answers an unattended question: it counts as cancelled.</summary>
        public static DialogResult ShowQuestion(string text) => ShowQuestion(null, text);
    
        public static void ShowError(IWin32Window owner, string text, string caption) => ShowError(text, caption);

        public static DialogResult ShowWarningOKCancel(IWin32Window owner, string text) => ShowWarningOKCancel(text);

        public static DialogResult ShowQuestionOKCancel(IWin32Window owner, string text) => ShowQuestionOKCancel(owner, text, string.Empty);

        public static DialogResult Show(IWin32Window owner, string text)
        {
            Write("message", text);
            return DialogResult.OK;
        }

        public static DialogResult Show(string text, string caption) => Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

        /// <summary>The message with its buttons, icon and default button, answered as the four-argument Show answers.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Show(text, caption, buttons, icon);
        public static void ShowInformation(IWin32Window owner, string text) => Write("information", text);

        /// <summary>A message with its details, answered as the four-argument Show answers.</summary>
        public static DialogResult Show(IWin32Window owner, string caption, string text, string details, bool showDetails, MessageBoxButtons buttons, MessageBoxIcon icon)
            => Show(string.IsNullOrEmpty(details) ? text : text + "\n" + details, caption, buttons, icon);
    }
}
